<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.BasicContent.PhotoPic_add" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加图片</title>
    <script type="text/javascript" src="../content/content.js"></script>
</head>
<body>
<form id="form1" runat="server" action="photopic_add.aspx?action=add">
    <input type="hidden" name="hidd_pcid" value="<%: E_pcid %>" />
    <table border="0" cellpadding="4">
        <tr><td>相册</td><td><%: E_pctitle %></td></tr>
        <tr><td>图片标题</td><td><input type="text" name="txt_p_title" style="width:60%" /></td></tr>
        <tr><td>图片</td><td><input type="text" id="txt_p_Max" name="txt_p_Max" style="width:40%" />
            <iframe src="../upload.aspx?p=Photo&amp;type=images&amp;id=txt_p_Max" width="320" height="32" frameborder="0" scrolling="no"></iframe>
            缩略图宽,高 <input type="text" name="txt_imgpars" value="120,90" size="8" /></td></tr>
        <tr><td>说明</td><td><textarea name="txt_p_con" cols="80" rows="4"></textarea></td></tr>
        <tr><td>排序</td><td><input type="text" name="txt_p_Tax" value="1" size="4" /></td></tr>
        <tr><td>封面</td><td><label><input type="radio" name="radio1" value="0" />设为相册封面</label> <label><input type="radio" name="radio1" value="1" checked="checked" />否</label></td></tr>
    </table>
    <asp:PlaceHolder ID="pLanguage" runat="server"></asp:PlaceHolder>
    <p><input type="submit" value="添加" /> <a href="photo.aspx">返回相册</a></p>
</form>
</body>
</html>
