// Script of the column pages: the template picker, the parent and data-template choices, the form posts.
function get(url, done) {
    var x = new XMLHttpRequest();
    x.onreadystatechange = function () { if (x.readyState == 4 && x.status == 200) done(x.responseText); };
    x.open("GET", url, true);
    x.send(null);
}

// Fills a select from "name,...,id,...|..." (idIndex counts from the end) keeping its first option.
function fillSelect(sel, text, idFromEnd, selected) {
    if (!text) return;
    var items = text.split("|");
    for (var i = 0; i < items.length; i++) {
        var p = items[i].split(",");
        var o = new Option(p.slice(0, p.length - idFromEnd).join(","), p[p.length - idFromEnd]);
        if (o.value == selected) o.selected = true;
        sel.options.add(o);
    }
}

// Parent column choice: the tree of the current template group (Ajax/Action.aspx?action=selectcustom).
function loadColumns(name, selected) {
    get("Ajax/Action.aspx?action=selectcustom", function (t) { fillSelect(document.getElementsByName(name)[0], t, 3, selected); });
}

// Data templates (Ajax/Action.aspx?action=getextfield): "name,id|...".
function loadDataTemplates(name, selected) {
    get("Ajax/Action.aspx?action=getextfield", function (t) { fillSelect(document.getElementsByName(name)[0], t, 1, selected); });
}

// Opens the template picker; it writes the file path into field ele and the template GUID into hid_ele.
function pickTemplate(ele, type, tableField) {
    var table = tableField.indexOf("dorbefen_") == 0 ? tableField : document.getElementsByName(tableField)[0].value;
    window.open("SelectTemplate.aspx?o_table=" + encodeURIComponent(table) + (type === "" ? "" : "&type=" + encodeURIComponent(type))
        + "&ele=" + ele, "picker", "width=700,height=500,scrollbars=yes");
}

// Posts the master page's form to url: with its file fields, or plain (without the page state, as the edit page reads it).
function postForm(btn, url, plain) {
    var f = btn.form;
    f.action = url;
    if (!plain) f.enctype = f.encoding = "multipart/form-data";
    else {
        var names = ["__VIEWSTATE", "__VIEWSTATEGENERATOR", "__EVENTVALIDATION", "__EVENTTARGET", "__EVENTARGUMENT"];
        for (var i = 0; i < names.length; i++) if (f[names[i]]) f[names[i]].disabled = true;
    }
    f.submit();
    return false;
}
