// Dialogs of the main page: a child page calls parent.DialogShow(title, url, width, height) to
// open url in a box over the page and parent.DialogHide() to close it; closeDialog() closes the
// dialog a page is shown in (or its window when it stands alone).
function DialogShow(title, url, width, height) {
    var box = document.getElementById('dialogBox');
    if (!box) {
        box = document.createElement('div');
        box.id = 'dialogBox';
        box.className = 'msgbox';
        box.innerHTML = '<div class="msgboxTitle"></div><iframe class="msgboxFrame"></iframe>';
        document.body.appendChild(box);
    }
    box.firstChild.textContent = title;
    box.lastChild.style.width = width + 'px';
    box.lastChild.style.height = height + 'px';
    box.lastChild.src = url;
    box.style.display = 'block';
}
function DialogHide() {
    var box = document.getElementById('dialogBox');
    if (box) { box.style.display = 'none'; box.lastChild.src = 'about:blank'; }
}
function closeDialog() {
    if (window.parent !== window && window.parent.DialogHide) window.parent.DialogHide();
    else window.close();
    return false;
}
