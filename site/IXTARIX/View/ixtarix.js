// Client functions that the IXTARIX pages' own attributes call, in their plainest working form.
function closeSelf() { window.close(); return false; }
var Page_Close = closeSelf, window_onclose = closeSelf, closeCurrentTab = closeSelf, CloseWindow = closeSelf,
    CloseAndPostBack = closeSelf, CancelClick = closeSelf, fnCancel = closeSelf, Window_Close = closeSelf,
    CloseWdw = closeSelf, cancel = closeSelf, setHiddenCancelReferenced = closeSelf;
function PopUp(url, name, height, width) {
    window.open(url, typeof name === 'string' ? name : '_blank', 'height=' + height + ',width=' + width + ',scrollbars=yes,resizable=yes');
    return false;
}
function jPopup(url) { window.open(url, '_blank'); return false; }
function extractNumber(obj, decimals, allowNegative) {
    var v = obj.value.replace(allowNegative ? /[^0-9.\-]/g : /[^0-9.]/g, '');
    var p = v.indexOf('.');
    if (p >= 0) v = v.substring(0, p + 1) + v.substring(p + 1).replace(/\./g, '').substring(0, decimals);
    if (obj.value !== v) obj.value = v;
}
function OnClientClick() { return true; }
function Window_Disable(ctl) { return true; }
function showwaitmessage() { return true; }
function ShowWaitingMessage() { return true; }
