<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.FromInit.froi_add" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加表单元素</title>
    <script type="text/javascript" src="froi.js"></script>
</head>
<body>
    <h3>添加表单元素</h3>
    <p><a href="froi_list.aspx">表单元素列表</a></p>
    <form method="post" action="froi_add.aspx?action=add">
        <p>类型 <select name="sel_froi_fro_id"></select></p>
        <p>名称 <input type="text" name="txt_froi_name" /></p>
        <p>值(默认值或选项) <textarea name="hid_txt_froi_val" cols="50" rows="3"></textarea></p>
        <p><input type="submit" value="添加" /></p>
    </form>
    <script type="text/javascript">fillTypes("sel_froi_fro_id");</script>
</body>
</html>
