// Drives the install steps: posts the form to ajax/item.aspx?action=setup_N and shows the answer.
function setup(step) {
    var form = document.getElementById('setup'), fields = [];
    for (var i = 0; i < form.elements.length; i++) {
        var el = form.elements[i];
        if (el.name) fields.push(encodeURIComponent(el.name) + '=' + encodeURIComponent(el.value));
    }
    var xhr = new XMLHttpRequest();
    xhr.open('POST', 'ajax/item.aspx?action=setup_' + step);
    xhr.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
    xhr.onload = function () {
        if (step == 5) {
            document.getElementById('msg5').innerHTML = xhr.status == 200
                ? '安装完成: <a href="/index.aspx">网站首页</a> <a href="/Manage/Login.aspx">管理登录</a>' : '安装失败';
            return;
        }
        var items = JSON.parse(xhr.responseText);
        if (step == 2) {
            var html = '';
            for (var j = 0; j < items.length; j++) {
                html += '<li>' + items[j].name + ' ' + items[j].path + ': ' + (items[j].code == '1' ? '通过' : '不通过') + '</li>';
            }
            document.getElementById('env').innerHTML = html;
        } else {
            document.getElementById('msg' + step).innerHTML = items[0].msg;
        }
    };
    xhr.send(fields.join('&'));
}
