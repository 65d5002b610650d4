/*
 * Builds one self-contained HTML page: it reads a base page, a stylesheet and several scripts,
 * plus an init script named on the command line, and swaps each matching link or script tag for an
 * inline copy of that file's text. It then writes the result to the output path and reports any
 * failure as a message.
 */
using System;
using System.IO;

namespace makemonolith
{
    class Program
    {
        static void Main(string[] args)
        {
            // Exactly two arguments are required; otherwise the usage line is printed before any
            // file is touched.
            if (args.Length != 2)
            {
                Console.WriteLine("Missing arguments! Use makemonolith [output filename] [init filename]");
                return;
            }

            try
            {
                // These relative names resolve against the current working directory.
                string baseFile = File.ReadAllText("fuelcalc_src.html");
                string cssFile = File.ReadAllText("calcsheet.css");
                string fgclientFile = File.ReadAllText("fgclient.js");
                string initFile = File.ReadAllText(args[1]);
                string calcFile = File.ReadAllText("calc.js");
                string metarFile = File.ReadAllText("getmetar.js");
                string importFile = File.ReadAllText("importrte.js");
                string mapFile = File.ReadAllText("map.js");

                // Replace matches exact text, so a tag that differs in spacing or attributes is
                // left as is, with no error.
                baseFile = baseFile.Replace("<link rel=\"stylesheet\" href=\"calcsheet.css\" />", "<style>" + cssFile + "</style>");
                baseFile = baseFile.Replace("<script src=\"fgclient.js\"></script>", "<script>" + fgclientFile + "</script>");
                // The init file from args[1] always fills the tag for inita320.js, whatever its
                // own name.
                baseFile = baseFile.Replace("<script src=\"inita320.js\"></script>", "<script>" + initFile + "</script>");
                baseFile = baseFile.Replace("<script src=\"calc.js\"></script>", "<script>" + calcFile + "</script>");
                baseFile = baseFile.Replace("<script src=\"getmetar.js\"></script>", "<script>" + metarFile + "</script>");
                baseFile = baseFile.Replace("<script src=\"importrte.js\"></script>", "<script>" + importFile + "</script>");
                baseFile = baseFile.Replace("<script src=\"map.js\"></script>", "<script>" + mapFile + "</script>");
                // WriteAllText overwrites an existing output file.
                File.WriteAllText(args[0], baseFile);

                Console.WriteLine(string.Format("Output file wirtten to: {0} - initial values included from {1}", args[0], args[1]));

            } catch(Exception e)
            {
                // Only the message is printed, and Main then returns normally.
                Console.WriteLine(string.Format("There was an error: {0}", e.Message));
            }
        }
    }
}
