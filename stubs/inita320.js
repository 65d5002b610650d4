// Stand-in for the page's script inita320.js.
