<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.content.add_con" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加扩展内容</title>
    <script type="text/javascript" src="../col/col.js"></script>
</head>
<body>
    <h3>添加扩展内容</h3>
    <form method="get" action="add_FieldCon.aspx">
        <p>扩展字段类型 <select name="eid"></select> <input type="submit" value="下一步" /></p>
    </form>
    <script type="text/javascript">
        get("../col/Hd_Get_ExtField.ashx", function (t) {
            var sel = document.getElementsByName("eid")[0], items = t ? t.split("|") : [];
            for (var i = 0; i < items.length; i++) { var p = items[i].split(","); sel.options.add(new Option(p[0], p[1])); }
        });
    </script>
</body>
</html>
