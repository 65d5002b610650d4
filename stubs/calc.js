// Stand-in for the page's script calc.js.
