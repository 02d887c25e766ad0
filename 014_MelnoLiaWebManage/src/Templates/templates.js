// Buttons of the template pages: they call Ajax/Item.aspx, which answers [{"code":"1","msg":"..."}];
// the upload frame (_minupload/UpLoad.aspx) hands an uploaded package to uploadsuccess.
function templateAction(query, ask) {
    if (ask && !confirm(ask)) return;
    var x = new XMLHttpRequest();
    x.onreadystatechange = function () {
        if (x.readyState != 4) return;
        var r;
        try { r = JSON.parse(x.responseText)[0]; } catch (e) { r = { code: "-1", msg: "服务器忙!" }; }
        alert(r.msg);
        if (r.code == "1") location.reload();
    };
    x.open("GET", "Ajax/Item.aspx?" + query + "&t=" + new Date().getTime(), true);
    x.send(null);
}
function uploadsuccess(path, id) { templateAction("action=wirte_setuptem&dir=" + encodeURIComponent(path)); }
function uploaderror() { alert("上传失败!"); }
function uploadinit(n) { }
