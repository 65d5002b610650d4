// Stand-in for the page's script map.js.
