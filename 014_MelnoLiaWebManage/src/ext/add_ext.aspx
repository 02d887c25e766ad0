<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.ext.add_ext" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加扩展字段</title>
    <script type="text/javascript" src="ext.js"></script>
</head>
<body>
    <h3>添加扩展字段</h3>
    <p><a href="ext_type.aspx">扩展字段列表</a></p>
    <form method="post" action="add_ext.aspx?action=add" onsubmit="this.hid_zs.value = document.getElementById('fields').rows.length">
        <p>类型名称 <input type="text" name="txt_extf_type_name" /></p>
        <input type="hidden" name="hid_zs" value="0" />
        <table id="fields"></table>
        <p><input type="button" value="增加字段" onclick="var n = document.getElementById('fields').rows.length + 1; if (n <= 15) addRow(n);" /> (最多15个)
            <input type="submit" value="添加" /></p>
    </form>
    <script type="text/javascript">addRow(1);</script>
</body>
</html>
