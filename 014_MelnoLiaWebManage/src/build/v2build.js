// Script of the v2 build pages: builds columns one after another through Build_Item.aspx and reports each.
function request(method, url, body, done) {
    var x = new XMLHttpRequest();
    x.onreadystatechange = function () { if (x.readyState == 4) done(x.status == 200 ? x.responseText : ""); };
    x.open(method, url, true);
    if (body !== null) x.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
    x.send(body);
}

// The column tree (../col/Hd_Get_CustomClass.ashx): [{name, id, type}].
function loadColumns(done) {
    request("GET", "../col/Hd_Get_CustomClass.ashx", null, function (t) {
        var items = t ? t.split("|") : [], list = [];
        for (var i = 0; i < items.length; i++) { var p = items[i].split(","); list.push({ name: p[0], id: p[1], type: p[2] }); }
        done(list);
    });
}

function buildColumns(ids, log) {
    var i = 0;
    (function next() {
        if (i >= ids.length) { log.innerHTML += "完成 " + ids.length + " 个栏目<br />"; return; }
        var id = ids[i++];
        request("GET", "Build_Item.aspx?key_table=dorbefen_CustomClass&key_id=" + id + "&action=go", null, function (t) {
            log.innerHTML += "栏目 " + id + ": " + (t.indexOf("生成成功") >= 0 ? "生成成功" : "生成失败") + "<br />";
            next();
        });
    })();
}
