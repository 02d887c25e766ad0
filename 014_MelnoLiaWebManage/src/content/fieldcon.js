// Script of the extension-content forms: Generator(fid, i[, value]) draws form element fid (get_FromInit.ashx
// answers "kind|values") into Ele_<i>; collect() copies every element's value into Hcon_<i> before the post.
function Generator(fid, i, value) {
    var x = new XMLHttpRequest();
    x.onreadystatechange = function () {
        if (x.readyState != 4 || x.status != 200) return;
        var t = x.responseText, k = t.indexOf("|");
        var draw = function () { drawElement(i, k < 0 ? "1" : t.substring(0, k), k < 0 ? "" : t.substring(k + 1), value); };
        if (document.readyState == "loading") document.addEventListener("DOMContentLoaded", draw); else draw();
    };
    x.open("GET", "get_FromInit.ashx?fid=" + encodeURIComponent(fid), true);
    x.send(null);
}

function esc(s) {
    return String(s).replace(/&/g, "&amp;").replace(/</g, "&lt;").replace(/"/g, "&quot;");
}

function drawElement(i, kind, values, value) {
    var box = document.getElementById("Ele_" + i), name = "ele_" + i, h = "";
    var items = values.split("|"), chosen = value === undefined ? null : String(value).split(",");
    box.setAttribute("data-kind", kind);
    if (kind == "2") {
        h = "<textarea name='" + name + "' cols='60' rows='5'>" + esc(value === undefined ? values : value) + "</textarea>";
    } else if (kind == "3") {
        for (var j = 0; j < items.length; j++)
            h += "<option" + (chosen && chosen[0] == items[j] ? " selected='selected'" : "") + ">" + esc(items[j]) + "</option>";
        h = "<select name='" + name + "'>" + h + "</select>";
    } else if (kind == "4" || kind == "5") {
        for (var j = 0; j < items.length; j++)
            h += "<label><input type='" + (kind == "4" ? "radio" : "checkbox") + "' name='" + name + "' value=\"" + esc(items[j]) + "\""
                + (chosen && chosen.indexOf(items[j]) >= 0 ? " checked='checked'" : "") + " />" + esc(items[j]) + "</label> ";
    } else {
        h = "<input type='text' name='" + name + "' size='60' value=\"" + esc(value === undefined ? values : value) + "\" />";
    }
    box.innerHTML = h;
}

function collect(form) {
    for (var i = 1; i <= 15; i++) {
        var box = document.getElementById("Ele_" + i);
        if (!box) continue;
        var els = form.elements["ele_" + i], v = [];
        if (!els) continue;
        if (els.length !== undefined && !els.tagName) {
            for (var j = 0; j < els.length; j++) if (els[j].checked) v.push(els[j].value);
        } else if (els.type == "radio" || els.type == "checkbox") {
            if (els.checked) v.push(els.value);
        } else v.push(els.value);
        form.elements["Hcon_" + i].value = v.join(",");
    }
    return true;
}
