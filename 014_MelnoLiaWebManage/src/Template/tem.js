// Script of the v2 template forms: the content table (with an extension model, "table,model") and the upload frame's answer.
function loadExtFields(name, selected) {
    var x = new XMLHttpRequest();
    x.onreadystatechange = function () {
        if (x.readyState != 4 || x.status != 200) return;
        var sel = document.getElementsByName(name)[0], items = x.responseText ? x.responseText.split("|") : [];
        for (var i = 0; i < items.length; i++) {
            var p = items[i].split(","), o = new Option(p[0], p[1]);
            if (o.value == selected) o.selected = true;
            sel.options.add(o);
        }
    };
    x.open("GET", "../col/Hd_Get_ExtField.ashx", true);
    x.send(null);
}

function selectValue(name, value) {
    var sel = document.getElementsByName(name)[0];
    for (var i = 0; i < sel.options.length; i++) if (sel.options[i].value == value) sel.selectedIndex = i;
}

// Called by the upload frame (../upload.aspx) with the saved file's path and the id it was given.
function uploadsuccess(path, id) { document.getElementsByName(id)[0].value = path; }
function uploaderror() { alert("上传失败!"); }
function uploadinit(n) { }
