// JSON.parse and JSON.stringify for browsers without them; current browsers have window.JSON.
if (!window.JSON) {
    window.JSON = { parse: function (s) { return eval('(' + s + ')'); } };
}
