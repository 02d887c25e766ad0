// Script of the article and single-page pages: the column picker, the list search, the batch actions
// (ActionCenter.aspx) and the callbacks of the upload frame (../_minupload/UpLoad.aspx).
function el(id) { return document.getElementById(id); }

// Fills the select sel with the column tree of the content table totable ("name,id,type,table|..." from
// Column/Ajax/Action.aspx, or from the address source, ending in ? or &, that a v2 page names: ../col/Hd_Get_CustomClass.ashx?)
// and keeps the chosen id in the field hid; with type, other column types can't be chosen.
function loadColumns(sel, hid, totable, type, source) {
    var x = new XMLHttpRequest();
    x.open('GET', (source || '../Column/Ajax/Action.aspx?action=selectcustom&') + 'totable=' + totable, true);
    x.onload = function () {
        var rows = x.responseText ? x.responseText.split('|') : [];
        for (var i = 0; i < rows.length; i++) {
            var f = rows[i].split(','), o = new Option(f[0], f[1]);
            o.disabled = type != null && f[2] != type;
            o.selected = f[1] == el(hid).value;
            el(sel).options.add(o);
        }
    };
    x.send();
    el(sel).onchange = function () { el(hid).value = this.value; };
}

// Opens the list page with the search of the form: column hi_p_id, field sel_key, text txt_con and, when
// fitime is checked, the range txt_start_time..txt_end_time of the date column time_name.
function search(page) {
    var q = 'action=search&hi_p_id=' + el('hi_p_id').value + '&sel_key=' + el('sel_key').value + '&txt_con=' + encodeURIComponent(el('txt_con').value);
    if (el('fitime').checked) {
        q += '&fitime=1&time_name=' + el('time_name').value + '&txt_start_time=' + el('txt_start_time').value + '&txt_end_time=' + el('txt_end_time').value;
    }
    location.href = page + '?' + q;
}

function checkAll(box) {
    var c = document.getElementsByName('listid');
    for (var i = 0; i < c.length; i++) c[i].checked = box.checked;
}

// Sends the checked rows (listid) to ActionCenter.aspx: action delall, auditing or auditing2 on table.
function batch(action, table) {
    var ids = [], c = document.getElementsByName('listid');
    for (var i = 0; i < c.length; i++) if (c[i].checked) ids.push(c[i].value);
    if (ids.length == 0) { alert('请选择记录'); return; }
    if (action == 'delall' && !confirm('确定删除选中的记录?')) return;
    var x = new XMLHttpRequest();
    x.open('GET', 'ActionCenter.aspx?action=' + action + '&key_table=' + table + '&listid=' + ids.join(','), true);
    x.onload = function () { alert(x.responseText); location.reload(); };
    x.send();
}

// The upload frame calls these: the saved file's address goes into the field id.
function uploadsuccess(path, id) { el(id).value = path; }
function uploaderror() { alert('上传失败'); }

// The server form posts to url (the pages read action and the ids from the query string).
function postTo(url) { document.forms[0].action = url; return true; }
