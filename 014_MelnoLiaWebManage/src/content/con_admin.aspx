<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.content.con_admin" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>扩展内容管理</title>
    <script type="text/javascript" src="../col/col.js"></script>
</head>
<body>
    <h3>扩展内容管理</h3>
    <p><a href="add_con.aspx">添加内容</a></p>
    <ul id="models"></ul>
    <script type="text/javascript">
        // Each extension model with the list of its content.
        get("../col/Hd_Get_ExtField.ashx", function (t) {
            var ul = document.getElementById("models"), items = t ? t.split("|") : [];
            for (var i = 0; i < items.length; i++) {
                var p = items[i].split(","), li = document.createElement("li"), a = document.createElement("a");
                a.href = "../ext/extcon_list.aspx?eid=" + p[1];
                a.appendChild(document.createTextNode(p[0]));
                li.appendChild(a);
                ul.appendChild(li);
            }
        });
    </script>
</body>
</html>
