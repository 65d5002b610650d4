// Stand-in for the page's fgclient.js.
