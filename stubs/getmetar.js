// Stand-in for the page's getmetar.js.
