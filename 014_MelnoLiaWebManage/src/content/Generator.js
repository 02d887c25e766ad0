// The form element (dorbefen_FromInit) of a content item drawn into Ele_<idx>: get_FromInit.ashx?fid= answers
// "type|values". Type 2 is a text area, 3 a drop-down, 4 radio buttons and 5 check boxes of the values (split at
// , | or line ends); any other type is a text box that starts with the values. The element is named t_con_<idx>
// and its value is kept in the hidden field Hcon_<idx> too (the pages read one or the other); value is the one
// stored so far.
function Generator(fid, idx, value) {
    var x = new XMLHttpRequest();
    x.open('GET', 'get_FromInit.ashx?fid=' + encodeURIComponent(fid), true);
    x.onload = function () {
        var t = x.responseText, p = t.indexOf('|'), type = p < 0 ? t : t.substring(0, p), vals = p < 0 ? '' : t.substring(p + 1);
        var hcon = document.getElementById('Hcon_' + idx), opts = vals.split(/[,|\r\n]+/), name = 't_con_' + idx, html = '';
        var v = value == null ? (type == 1 || type == 2 || opts.length < 2 ? vals : '') : value;
        hcon.value = v;
        function esc(s) { return String(s).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/"/g, '&quot;'); }
        if (type == 3) {
            for (var i = 0; i < opts.length; i++) html += '<option' + (opts[i] == v ? ' selected' : '') + '>' + esc(opts[i]) + '</option>';
            html = '<select name="' + name + '">' + html + '</select>';
            if (v == '') hcon.value = opts[0];
        } else if (type == 4 || type == 5) {
            var chosen = ',' + v + ',';
            for (var i = 0; i < opts.length; i++) html += '<label><input type="' + (type == 4 ? 'radio' : 'checkbox') + '" name="' + name + '" value="' + esc(opts[i]) + '"' + (chosen.indexOf(',' + opts[i] + ',') >= 0 ? ' checked' : '') + ' />' + esc(opts[i]) + '</label> ';
        } else if (type == 2) {
            html = '<textarea name="' + name + '" cols="80" rows="5">' + esc(v) + '</textarea>';
        } else {
            html = '<input type="text" name="' + name + '" value="' + esc(v) + '" style="width:60%" />';
        }
        var box = document.getElementById('Ele_' + idx);
        box.innerHTML = html;
        box.onchange = box.oninput = function () {
            var els = document.getElementsByName(name), picked = [];
            for (var i = 0; i < els.length; i++) if ((els[i].type != 'radio' && els[i].type != 'checkbox') || els[i].checked) picked.push(els[i].value);
            hcon.value = picked.join(',');
        };
    };
    x.send();
}
