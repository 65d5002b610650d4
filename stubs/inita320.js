// Stand-in for the page's inita320.js.
