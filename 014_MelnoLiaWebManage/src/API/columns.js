// Check boxes of the chosen table's columns (ajax/item.aspx?action=getcolumns) for the API's returned,
// input, not-repeated and not-empty fields; saved holds the lists already chosen ("a,b").
function loadColumns(table, saved) {
    var box = document.getElementById('columns');
    box.innerHTML = '';
    if (!table || table == '0') return;
    var x = new XMLHttpRequest();
    x.open('GET', '../ajax/item.aspx?action=getcolumns&tablename=' + encodeURIComponent(table) + '&r=' + Math.random(), true);
    x.onreadystatechange = function () {
        if (x.readyState != 4 || x.status != 200) return;
        var cols = JSON.parse(x.responseText || '[]');
        var groups = [['ShowColum', '返回字段'], ['InputColum', '输入字段'], ['NoRepeatColumList', '不重复字段'], ['NoDataCoumList', '非空字段']];
        var html = '';
        for (var g = 0; g < groups.length; g++) {
            var name = groups[g][0], chosen = ',' + (saved[name] || '') + ',';
            html += '<p>' + groups[g][1] + ': ';
            for (var i = 0; i < cols.length; i++) {
                var c = cols[i].name;
                html += '<label><input type="checkbox" name="' + name + '" value="' + c + '"' + (chosen.indexOf(',' + c + ',') >= 0 ? ' checked="checked"' : '') + ' />' + c + '</label> ';
            }
            html += '</p>';
        }
        box.innerHTML = html;
    };
    x.send();
}
