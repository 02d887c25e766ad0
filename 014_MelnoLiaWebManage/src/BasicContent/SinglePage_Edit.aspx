<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.BasicContent.SinglePage_Edit" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>编辑单页</title>
    <script type="text/javascript" src="../content/content.js"></script>
</head>
<body>
<form method="post" action="SinglePage_Edit.aspx?action=edit">
    <input type="hidden" name="hid_sp_id" value="<%= str_sp_id %>" />
    <input type="hidden" name="from_url" value="<%: from_url %>" />
    <table border="0" cellpadding="4">
        <tr><td>栏目</td><td><input type="hidden" id="hid_cc_id" name="hid_cc_id" value="<%= str_cid %>" /><select id="sel_cc_id"><option value="<%= str_cid %>"><%: str_cname %></option></select></td></tr>
        <tr><td>标题</td><td><input type="text" name="txt_title" value="<%: str_sp_title %>" style="width:60%" /></td></tr>
        <tr><td>内容</td><td><textarea name="txt_con" cols="80" rows="15"><%: str_sp_con %></textarea></td></tr>
        <tr><td>关键词</td><td><input type="text" name="txt_sp_seo_keywords" value="<%: str_sp_seo_keywords %>" style="width:60%" /></td></tr>
        <tr><td>描述</td><td><input type="text" name="txt_sp_seo_description" value="<%: str_sp_seo_description %>" style="width:60%" /></td></tr>
    </table>
    <p><input type="submit" value="保存" /> <a href="SinglePage.aspx">返回列表</a></p>
</form>
    <script type="text/javascript">loadColumns('sel_cc_id', 'hid_cc_id', 'dorbefen_SinglePage', 2, '../col/Hd_Get_CustomClass.ashx?');</script>
</body>
</html>
