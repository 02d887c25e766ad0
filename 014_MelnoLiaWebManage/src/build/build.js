// "生成选中" of the list pages: the rows checked in the boxes named name are built by BuildCall.aspx,
// which shows the progress of BuildItem.aspx building them one by one.
function buildChecked(name, table) {
    var ids = [], c = document.getElementsByName(name);
    for (var i = 0; i < c.length; i++) if (c[i].checked) ids.push(c[i].value);
    if (ids.length == 0) { alert('请选择记录'); return; }
    location.href = '../Build/BuildCall.aspx?key_table=' + table + '&listid=' + ids.join(',');
}
