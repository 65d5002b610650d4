// Stand-in for the page's map.js.
