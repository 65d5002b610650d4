// Stand-in for the page's importrte.js.
