// Small scripts of the administrator, role and permission pages.

// Posts the page's form to url as a first request (without the page's view state), as a plain form would.
function postTo(url) {
    var form = document.forms[0], state = form.elements['__VIEWSTATE'];
    if (state) state.parentNode.removeChild(state);
    form.action = url;
    form.submit();
}

// The role picker: moves the selected roles from one list to the other.
function moveRoles(from, to) {
    var a = document.getElementById(from), b = document.getElementById(to);
    for (var i = a.options.length - 1; i >= 0; i--) {
        if (a.options[i].selected) { a.options[i].selected = false; b.appendChild(a.options[i]); }
    }
}

// The role picker: saves the chosen roles (SelectRoles.aspx?action=add answers 1, or -2 on failure).
function saveRoles() {
    var form = document.forms[0], list = document.getElementById('ListBox_SelectRoles'), ids = '', fields = [];
    for (var i = 0; i < list.options.length; i++) ids += list.options[i].value + ',';
    document.getElementById('HiddenField_SelectRoles').value = ids;
    for (var j = 0; j < form.elements.length; j++) {
        var el = form.elements[j];
        if (el.type == 'hidden') fields.push(encodeURIComponent(el.name) + '=' + encodeURIComponent(el.value));
    }
    var xhr = new XMLHttpRequest();
    xhr.open('POST', 'SelectRoles.aspx?action=add');
    xhr.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
    xhr.onload = function () { alert(xhr.responseText == '1' ? '角色已保存' : '保存失败'); };
    xhr.send(fields.join('&'));
}

// The menu tree (rows with data-tt-id and data-tt-parent-id): indents each item under its parent;
// checking or clearing an item does the same to the items under it.
function menuTree(tableId) {
    var rows = document.getElementById(tableId).getElementsByTagName('tr'), parent = {}, depth = {};
    for (var i = 0; i < rows.length; i++) {
        var id = rows[i].getAttribute('data-tt-id'), pid = rows[i].getAttribute('data-tt-parent-id');
        parent[id] = pid;
        depth[id] = pid ? depth[pid] + 1 : 0;
        rows[i].cells[0].style.paddingLeft = (depth[id] * 24) + 'px';
        rows[i].getElementsByTagName('input')[0].onclick = (function (row) {
            return function () {
                for (var j = 0; j < rows.length; j++) {
                    for (var p = rows[j].getAttribute('data-tt-parent-id'); p; p = parent[p]) {
                        if (p == row.getAttribute('data-tt-id')) rows[j].getElementsByTagName('input')[0].checked = this.checked;
                    }
                }
            };
        })(rows[i]);
    }
}
