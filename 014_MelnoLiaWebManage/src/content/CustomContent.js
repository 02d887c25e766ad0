// Script of the custom content pages (content models, their fields and their content items), beside
// content.js (column picker, batch actions).

// Posts the page's form to url as a plain form: its __ state fields stay behind, so the page takes the
// post as a first request (the pages read it on !IsPostBack with ?action=...).
function plainPost(url) {
    var f = document.forms[0];
    for (var i = 0; i < f.elements.length; i++) {
        if (/^__/.test(f.elements[i].name)) f.elements[i].disabled = true;
    }
    f.action = url;
    f.submit();
    return false;
}

// Goes to url with the named fields inside box as its query (the list's search).
function getForm(url, box) {
    var q = [], els = box.querySelectorAll('input,select');
    for (var i = 0; i < els.length; i++) {
        var e = els[i];
        if (!e.name || ((e.type == 'checkbox' || e.type == 'radio') && !e.checked)) continue;
        q.push(e.name + '=' + encodeURIComponent(e.value));
    }
    location.href = url + '?' + q.join('&');
    return false;
}

function esc(s) {
    return String(s == null ? '' : s).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/"/g, '&quot;');
}

// The fields of the column's content model into box, one input a field named Usual<Sort> (the column of
// dorbefen_Content that holds it); values[Sort] is the value stored so far. The model's own row
// (TemplateProjectId 0) gives the form's dtid.
function showFields(cid, box, values) {
    if (!cid) { box.innerHTML = ''; return; }
    var x = new XMLHttpRequest();
    x.open('GET', '../ajax/item.aspx?action=getdatatemplate&cid=' + cid, true);
    x.onload = function () {
        var rows = x.responseText ? JSON.parse(x.responseText) : [], html = '';
        for (var i = 0; i < rows.length; i++) {
            var r = rows[i], name = 'Usual' + r.Sort, v = (values && values[r.Sort]) || '', input = '';
            if (r.TemplateProjectId == 0) { document.getElementById('dtid').value = r.TemplateId; continue; }
            var opts = (r.Content || '').split(/[,，|\r\n]+/);
            if (r.Control == 'ddl') {
                for (var j = 0; j < opts.length; j++) input += '<option' + (opts[j] == v ? ' selected' : '') + '>' + esc(opts[j]) + '</option>';
                input = '<select name="' + name + '">' + input + '</select>';
            } else if (r.Control == 'button') {
                for (var j = 0; j < opts.length; j++) input += '<label><input type="radio" name="' + name + '" value="' + esc(opts[j]) + '"' + (opts[j] == v ? ' checked' : '') + ' />' + esc(opts[j]) + '</label> ';
            } else {
                input = '<input name="' + name + '" value="' + esc(v) + '" />';
            }
            html += '<tr><td>' + esc(r.TemplateName) + '</td><td>' + input + '</td></tr>';
        }
        box.innerHTML = html;
    };
    x.send();
}
