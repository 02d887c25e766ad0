<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.BasicContent.SinglePage_Add" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加单页</title>
    <script type="text/javascript" src="../content/content.js"></script>
</head>
<body>
<form method="post" action="SinglePage_Add.aspx?action=add">
    <table border="0" cellpadding="4">
        <tr><td>栏目</td><td><input type="hidden" id="hid_cc_id" name="hid_cc_id" value="0" /><select id="sel_cc_id"><option value="0">请选择单页栏目</option></select></td></tr>
        <tr><td>标题</td><td><input type="text" name="txt_title" style="width:60%" /></td></tr>
        <tr><td>内容</td><td><textarea name="txt_con" cols="80" rows="15"></textarea></td></tr>
        <tr><td>关键词</td><td><input type="text" name="txt_sp_seo_keywords" style="width:60%" /></td></tr>
        <tr><td>描述</td><td><input type="text" name="txt_sp_seo_description" style="width:60%" /></td></tr>
    </table>
    <h3>英文</h3>
    <asp:PlaceHolder ID="pLanguage" runat="server"></asp:PlaceHolder>
    <h3>资源</h3>
    <asp:PlaceHolder ID="pRes" runat="server"></asp:PlaceHolder>
    <p><input type="submit" value="发布" /> <a href="SinglePage.aspx">返回列表</a></p>
</form>
    <script type="text/javascript">loadColumns('sel_cc_id', 'hid_cc_id', 'dorbefen_SinglePage', 2, '../col/Hd_Get_CustomClass.ashx?');</script>
</body>
</html>
