// Client functions that the CALDABEX pages name in their code (onclick attributes, hidden
// fields), in their plainest working form.
function VerifyValue() {
    var u = document.getElementById('txtLoginUsername'), p = document.getElementById('txtLoginPassword');
    return !!(u && p && u.value !== '' && p.value !== '');
}
function OpenDefaultWindow(url, width, height) {
    window.open(url, '_blank', 'width=' + width + ',height=' + height);
}
function ReportOpen(url) { window.open(url, '_blank'); }
function Cancel() { window.close(); return false; }
function Close() { window.close(); return false; }
function onCancel() { window.close(); return false; }
function logout() { window.location.href = 'LoginMain.aspx'; }
