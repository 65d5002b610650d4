// Stand-in for the page's script fgclient.js.
