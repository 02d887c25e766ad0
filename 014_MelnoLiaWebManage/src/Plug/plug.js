// Buttons of the plug-in pages: uninstall, package list, progress frames, upload callbacks.
function plugAjax(url, done) {
    var x = new XMLHttpRequest();
    x.open("GET", url, true);
    x.onreadystatechange = function () {
        if (x.readyState == 4) {
            var r = JSON.parse(x.responseText)[0];
            alert(r.msg);
            if (done) done(r);
        }
    };
    x.send(null);
}
function xiezai(id) {
    if (confirm("卸载将删除插件的文件和数据表,确定吗?"))
        plugAjax("Ajax/action.aspx?action=xiezai&id=" + id, function () { location.reload(); });
}
function delSetUpPack(id) {
    if (confirm("删除此安装包?"))
        plugAjax("Ajax/action.aspx?action=del_setuppacktem&id=" + id, function () { location.reload(); });
}
// the upload frame (/Manage/_minupload/UpLoad.aspx) hands the saved package here
function uploadsuccess(path, id) {
    plugAjax("Ajax/action.aspx?action=wirte_setupplug&dir=" + encodeURIComponent(path), function () { location.reload(); });
}
function uploaderror() { alert("上传失败!"); }
function uploadinit(n) { }
// progress written by the frame that does the work (Ajax/action.aspx)
function ThisProgress(current, itemcount, msg, code) {
    var p = document.getElementById("progress");
    p.innerHTML = (code == "-1" ? "错误: " : "") + current + "/" + itemcount + " " + (msg || "");
}
function runInFrame(url) {
    document.getElementById("progress").innerHTML = "...";
    document.getElementById("work").src = url;
}
