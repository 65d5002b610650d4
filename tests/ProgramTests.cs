/*
 * Runs the compiled program as a child process against the stub page files, then checks both its
 * console output and the HTML page it writes. A successful run must inline the stylesheet, the
 * five scripts and the given init file, leaving no src or href references. Wrong arguments or a
 * missing init file must print an error and create no output file.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace makemonolith.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Resolved from four folders above the test binaries, so it depends on the build output
        /// layout.
        /// </summary>
        static readonly string Stubs = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../stubs"));

        // Runs the built program as its user does, from the folder holding the page's files.
        static string Run(params string[] args)
        {
            var info = new ProcessStartInfo("dotnet") { WorkingDirectory = Stubs, RedirectStandardOutput = true };
            info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "makemonolith.dll"));
            foreach (var arg in args)
                info.ArgumentList.Add(arg);
            // Only standard output is captured, and reading to the end waits until the program
            // closes it.
            return Process.Start(info).StandardOutput.ReadToEnd();
        }

        [Fact]
        public void WritesSelfContainedPageWithGivenInit()
        {
            string output = Path.GetTempFileName(), init = Path.GetTempFileName();
            File.WriteAllText(init, "var given = 1;");

            Assert.Contains("initial values included from " + init, Run(output, init));

            string page = File.ReadAllText(output);
            Assert.Contains("<style>" + File.ReadAllText(Path.Combine(Stubs, "calcsheet.css")) + "</style>", page);
            foreach (var script in new[] { "fgclient.js", "calc.js", "getmetar.js", "importrte.js", "map.js" })
                Assert.Contains("<script>" + File.ReadAllText(Path.Combine(Stubs, script)) + "</script>", page);
            Assert.Contains("<script>var given = 1;</script>", page);
            Assert.DoesNotContain("src=", page);
            Assert.DoesNotContain("href=", page);
        }

        [Fact]
        public void WritesNothingOnWrongArgumentsOrMissingFile()
        {
            // A fresh name that no file has yet, unlike GetTempFileName, which creates the file
            // itself and would defeat the final check.
            string output = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".html");

            Assert.Contains("Missing arguments! Use makemonolith", Run(output));
            Assert.Contains("There was an error", Run(output, output + ".missing"));
            Assert.False(File.Exists(output));
        }
    }
}
