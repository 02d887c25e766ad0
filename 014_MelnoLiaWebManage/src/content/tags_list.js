// The tag picker (tags_list.aspx, opened from a content form): adds the chosen tag to the opener's
// tag field (the field whose name ends in "_Tags" or "_tag"), separated by commas, and closes.
function ins(name, id) {
    var win = window.opener || window.parent, doc = win.document;
    for (var i = 0; i < doc.forms.length; i++) {
        for (var j = 0; j < doc.forms[i].elements.length; j++) {
            var el = doc.forms[i].elements[j];
            if (/_tags?$/i.test(el.name)) {
                var tags = el.value ? el.value.split(',') : [];
                if (tags.indexOf(name) < 0) tags.push(name);
                el.value = tags.join(',');
                if (window.opener) window.close();
                return false;
            }
        }
    }
    return false;
}
