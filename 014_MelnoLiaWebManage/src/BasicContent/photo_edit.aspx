<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.basiccontent.photo_edit" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>编辑相册</title>
    <script type="text/javascript" src="../content/content.js"></script>
</head>
<body>
<form method="post" action="photo_edit.aspx?action=edit">
    <input type="hidden" name="hid_pc_ID" value="<%= str_pc_ID %>" />
    <input type="hidden" name="hid_pc_uid" value="<%= str_pc_uid %>" />
    <input type="hidden" name="hid_pc_ato" value="<%: str_pc_ato %>" />
    <input type="hidden" name="hid_pc_key_table" value="<%: str_pc_key_table %>" />
    <input type="hidden" name="from_url" value="<%: from_url %>" />
    <table border="0" cellpadding="4">
        <tr><td>栏目</td><td><input type="hidden" id="hid_cc_id" name="hid_cc_id" value="<%= str_cc_id %>" /><select id="sel_cc_id"><option value="<%= str_cc_id %>"><%: str_cname %></option></select></td></tr>
        <tr><td>相册名称</td><td><input type="text" name="txt_pc_title" value="<%: str_pc_title %>" style="width:60%" /></td></tr>
        <tr><td>介绍</td><td><textarea name="txt_pc_con" cols="80" rows="8"><%: str_pc_con %></textarea></td></tr>
        <tr><td>访问提问</td><td><input type="text" name="txt_pc_tiwen" value="<%: str_pc_tiwen %>" /> 回答 <input type="text" name="txt_pc_huida" value="<%: str_pc_huida %>" /></td></tr>
        <tr><td>封面</td><td><input type="text" id="hid_pc_pic" name="hid_pc_pic" value="<%: str_pc_pic %>" style="width:40%" />
            <iframe src="../upload.aspx?p=Photo&amp;type=images&amp;id=hid_pc_pic" width="320" height="32" frameborder="0" scrolling="no"></iframe></td></tr>
    </table>
    <p><input type="submit" value="保存" /> <a href="photo.aspx">返回列表</a></p>
</form>
    <script type="text/javascript">loadColumns('sel_cc_id', 'hid_cc_id', 'dorbefen_PhotoClass', 1, '../col/Hd_Get_CustomClass.ashx?');</script>
</body>
</html>
