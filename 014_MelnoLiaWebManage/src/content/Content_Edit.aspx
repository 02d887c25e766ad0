<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Content.Content_Edit" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>编辑内容</title>
    <script type="text/javascript" src="content.js"></script>
    <script type="text/javascript" src="Generator.js"></script>
</head>
<body>
<form method="post" action="Content_Edit.aspx?action=edit">
<% if (model_content != null && model_content.ContentId > 0) { var m = model_content; %>
    <input type="hidden" name="hid_content_id" value="<%= m.ContentId %>" />
    <input type="hidden" name="from_url" value="<%: from_url %>" />
    <table border="0" cellpadding="4">
        <tr><td>栏目</td><td><input type="hidden" id="hid_ccid" name="hid_ccid" value="<%= str_cid %>" /><select id="sel_ccid"><option value="<%= str_cid %>"><%: new MelnoLia.BLL.dorbefen_CustomClass().GetCnameBycid(str_cid) %></option></select></td></tr>
        <tr><td>标题</td><td><input type="text" name="txt_content_Title" value="<%: m.Title %>" style="width:60%" /> 颜色 <input type="text" name="txt_content_TitleColor" value="<%: m.TitleColor %>" size="8" /></td></tr>
        <tr><td>副标题</td><td><input type="text" name="txt_content_AbTitle" value="<%: m.AbTitle %>" style="width:60%" /></td></tr>
        <tr><td>属性</td><td><input type="text" name="ck_content_Attribute" value="<%: m.Attribute %>" /></td></tr>
        <tr><td>标签</td><td><input type="text" name="txt_content_Tags" value="<%: m.Tags %>" /></td></tr>
        <tr><td>图片</td><td><input type="text" id="txt_content_Pic" name="txt_content_Pic" value="<%: m.Pic %>" style="width:40%" />
            <iframe src="../upload.aspx?p=Content&amp;type=images&amp;id=txt_content_Pic" width="320" height="32" frameborder="0" scrolling="no"></iframe></td></tr>
        <tr><td>摘要</td><td><textarea name="txt_content_AbCon" cols="80" rows="3"><%: m.AbCon %></textarea></td></tr>
        <tr><td>内容</td><td><textarea name="txt_content_Con" cols="80" rows="12"><%: m.Con %></textarea></td></tr>
        <tr><td>关键词</td><td><input type="text" name="txt_content_KeyWords" value="<%: m.KeyWords %>" style="width:60%" /></td></tr>
        <tr><td>描述</td><td><input type="text" name="txt_content_Description" value="<%: m.Description %>" style="width:60%" /></td></tr>
        <tr><td>添加时间</td><td><input type="text" name="txt_content_AddTime" value="<%= m.AddTime ?? DateTime.Now %>" /></td></tr>
        <tr><td>分页</td><td><label><input type="radio" name="ra_content_PageWay" value="False" <%= m.PageWay ? "" : "checked" %> />手动</label> <label><input type="radio" name="ra_content_PageWay" value="True" <%= m.PageWay ? "checked" : "" %> />自动</label></td></tr>
        <tr><td>评论</td><td><label><input type="radio" name="ra_content_IsAllowComment" value="True" <%= m.IsAllowComment ? "checked" : "" %> />允许</label> <label><input type="radio" name="ra_content_IsAllowComment" value="False" <%= m.IsAllowComment ? "" : "checked" %> />不允许</label></td></tr>
        <tr><td>审核</td><td><label><input type="radio" name="ra_content_AudiTing" value="0" <%= m.AudiTing == 1 || m.AudiTing == 2 ? "" : "checked" %> />未审核</label> <label><input type="radio" name="ra_content_AudiTing" value="1" <%= m.AudiTing == 1 ? "checked" : "" %> />通过</label> <label><input type="radio" name="ra_content_AudiTing" value="2" <%= m.AudiTing == 2 ? "checked" : "" %> />不通过</label></td></tr>
        <tr><td>生成</td><td><label><input type="radio" name="ra_content_Build" value="True" <%= m.Build ? "checked" : "" %> />生成静态页</label> <label><input type="radio" name="ra_content_Build" value="False" <%= m.Build ? "" : "checked" %> />不生成</label></td></tr>
        <tr><td>静态文件</td><td><input type="text" name="txt_content_HtmlFile" value="<%: m.HtmlFile %>" style="width:60%" /></td></tr>
        <tr><td>跳转地址</td><td><input type="text" name="txt_content_HrefUrl" value="<%: m.HrefUrl %>" style="width:60%" /></td></tr>
    </table>
    <h3>类型项目</h3>
<% } %>
    <asp:PlaceHolder ID="phContent" runat="server"></asp:PlaceHolder>
    <asp:PlaceHolder ID="pLanguage" runat="server"></asp:PlaceHolder>
    <asp:PlaceHolder ID="pRes" runat="server"></asp:PlaceHolder>
    <p><input type="submit" value="保存" /> <a href="Content.aspx">返回列表</a>
        <a href="Content_Edit.aspx?action=del&ContentId=<%= ContentId %>" onclick="return confirm('确定删除?')">删除</a></p>
</form>
    <script type="text/javascript">loadColumns('sel_ccid', 'hid_ccid', 'dorbefen_Content', 1, '../col/Hd_Get_CustomClass.ashx?');</script>
</body>
</html>
