<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.col.CustomClass" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>栏目管理</title>
    <script type="text/javascript">
        function del(id, name) {
            if (confirm("确定删除栏目 " + name + "?")) location.href = "Edit_CustomClass.aspx?action=del&cid=" + id;
        }
    </script>
</head>
<body>
    <h3>栏目管理</h3>
    <p><a href="Add_CustomClass1.aspx">添加栏目</a></p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th></th><th>ID</th><th>栏目名称</th><th>内容类型</th><th>操作</th></tr>
        <%= strHTML %>
    </table>
</body>
</html>
