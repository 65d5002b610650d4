// Stand-in for the page's script getmetar.js.
