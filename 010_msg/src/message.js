// Shows the notices of msg.ActionMessage: each renders a hidden input (actmsg="1") whose value is
// a call such as showActionMessage('Saved','ok','m1',8500,'RandomDissolve','0'); the calls run
// once the page has loaded.
function showActionMessage(text, css, id, fadeOut, fadeStyle, offsetTop) {
    var box = document.createElement('div');
    box.className = 'actionMessage ' + css;
    box.style.marginTop = (parseInt(offsetTop, 10) || 0) + 'px';
    box.appendChild(document.createTextNode(text));
    var field = document.getElementById(id);
    field.parentNode.insertBefore(box, field);
    if (fadeOut > 0) setTimeout(function () { box.parentNode && box.parentNode.removeChild(box); }, fadeOut);
}
window.addEventListener('load', function () {
    var fields = document.querySelectorAll('input[actmsg="1"]');
    for (var i = 0; i < fields.length; i++)
        if (fields[i].value) new Function(fields[i].value)();
});
