// Stand-in for the page's script importrte.js.
