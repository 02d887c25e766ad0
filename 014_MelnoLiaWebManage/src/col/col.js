// Script of the v2 column pages: the parent column and content table choices and the template picker.
function get(url, done) {
    var x = new XMLHttpRequest();
    x.onreadystatechange = function () { if (x.readyState == 4 && x.status == 200) done(x.responseText); };
    x.open("GET", url, true);
    x.send(null);
}

// Parent column choice from Hd_Get_CustomClass.ashx: "name,id,type,table|...".
function loadColumns(name, selected) {
    get("Hd_Get_CustomClass.ashx", function (t) {
        var sel = document.getElementsByName(name)[0], items = t ? t.split("|") : [];
        for (var i = 0; i < items.length; i++) {
            var p = items[i].split(",");
            var o = new Option(p[0], p[1]);
            if (o.value == selected) o.selected = true;
            sel.options.add(o);
        }
    });
}

// Extension models (Hd_Get_ExtField.ashx: "name,id|...") as content tables "dorbefen_FieldCon,<id>".
function loadExtFields(name, selected) {
    get("Hd_Get_ExtField.ashx", function (t) {
        var sel = document.getElementsByName(name)[0], items = t ? t.split("|") : [];
        for (var i = 0; i < items.length; i++) {
            var p = items[i].split(",");
            var o = new Option("扩展: " + p[0], "dorbefen_FieldCon," + p[1]);
            if (o.value == selected) o.selected = true;
            sel.options.add(o);
        }
    });
}

// Opens the template picker for the content table in field tableField; it writes the file path into field ele.
function pickTemplate(ele, type, tableField) {
    var table = tableField.indexOf("dorbefen_") == 0 ? tableField : document.getElementsByName(tableField)[0].value;
    window.open("SelectTemplate.aspx?o_table=" + encodeURIComponent(table) + "&type=" + encodeURIComponent(type)
        + "&ele=" + ele, "picker", "width=700,height=500,scrollbars=yes");
}
