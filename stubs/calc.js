// Stand-in for the page's calc.js.
