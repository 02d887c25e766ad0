<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.BasicContent.Special_Add" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加专题</title>
    <script type="text/javascript" src="../content/content.js"></script>
</head>
<body>
<form method="post" action="Special_Add.aspx?action=add">
    <table border="0" cellpadding="4">
        <tr><td>栏目</td><td><input type="hidden" id="hid_ccid" name="hid_ccid" value="0" /><select id="sel_ccid"><option value="0">请选择栏目</option></select></td></tr>
        <tr><td>专题名称</td><td><input type="text" name="txt_spe_Title" style="width:60%" /></td></tr>
        <tr><td>属性</td><td><input type="text" name="ck_spe_Attribute" /></td></tr>
        <tr><td>标签</td><td><input type="text" name="txt_spe_Tags" /> 作者 <input type="text" name="txt_spe_Author" /></td></tr>
        <tr><td>图片</td><td><input type="text" id="txt_spe_IntroPic" name="txt_spe_IntroPic" style="width:40%" />
            <iframe src="../upload.aspx?p=Special&amp;type=images&amp;id=txt_spe_IntroPic" width="320" height="32" frameborder="0" scrolling="no"></iframe></td></tr>
        <tr><td>导读</td><td><textarea name="txt_spe_Reading" cols="80" rows="8"></textarea></td></tr>
        <tr><td>关键词</td><td><input type="text" name="txt_spe_KeyWords" style="width:60%" /></td></tr>
        <tr><td>描述</td><td><input type="text" name="txt_spe_Description" style="width:60%" /></td></tr>
        <tr><td>添加时间</td><td><input type="text" name="txt_spe_AddTime" value="<%= DateTime.Now %>" /></td></tr>
        <tr><td>评论</td><td><label><input type="radio" name="ra_spe_IsAllowComment" value="True" checked="checked" />允许</label> <label><input type="radio" name="ra_spe_IsAllowComment" value="False" />不允许</label></td></tr>
        <tr><td>审核</td><td><label><input type="radio" name="ra_spe_AudiTing" value="0" checked="checked" />未审核</label> <label><input type="radio" name="ra_spe_AudiTing" value="1" />通过</label> <label><input type="radio" name="ra_spe_AudiTing" value="2" />不通过</label></td></tr>
        <tr><td>生成</td><td><label><input type="radio" name="ra_spe_Build" value="True" />生成静态页</label> <label><input type="radio" name="ra_spe_Build" value="False" checked="checked" />不生成</label></td></tr>
        <tr><td>静态文件</td><td>/<input type="text" name="txt_BuildPattern" value="<%= E_BuildPattern %>" />/<input type="text" name="txt_spe_HtmlFile" /><input type="text" name="txt_spe_HtmlFile2" value=".html" size="6" /></td></tr>
        <tr><td>跳转地址</td><td><input type="text" name="txt_spe_HrefUrl" style="width:60%" /></td></tr>
    </table>
    <h3>英文</h3>
    <asp:PlaceHolder ID="pLanguage" runat="server"></asp:PlaceHolder>
    <h3>资源</h3>
    <asp:PlaceHolder ID="pRes" runat="server"></asp:PlaceHolder>
    <p><input type="submit" value="发布" /> <a href="Special.aspx">返回列表</a></p>
</form>
    <script type="text/javascript">loadColumns('sel_ccid', 'hid_ccid', 'dorbefen_Special', 1, '../col/Hd_Get_CustomClass.ashx?');</script>
</body>
</html>
