<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.basiccontent.article_edit" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>编辑文章</title>
    <script type="text/javascript" src="../content/content.js"></script>
</head>
<body>
<form method="post" action="article_edit.aspx?action=edit">
<% if (str_art_id != "") { var m = model_article; %>
    <input type="hidden" name="hid_art_id" value="<%= str_art_id %>" />
    <input type="hidden" name="from_url" value="<%: from_url %>" />
    <table border="0" cellpadding="4">
        <tr><td>栏目</td><td><input type="hidden" id="hid_ccid" name="hid_ccid" value="<%= str_cid %>" /><select id="sel_ccid"><option value="<%= str_cid %>"><%: str_cname %></option></select></td></tr>
        <tr><td>标题</td><td><input type="text" name="txt_art_Title" value="<%: str_art_title %>" style="width:60%" /> 颜色 <input type="text" name="txt_art_TitleColor" value="<%: m.art_TitleColor %>" size="8" /></td></tr>
        <tr><td>副标题</td><td><input type="text" name="txt_art_AbTitle" value="<%: m.art_AbTitle %>" style="width:60%" /></td></tr>
        <tr><td>属性</td><td><input type="text" name="ck_art_Attribute" value="<%: m.art_Attribute %>" /></td></tr>
        <tr><td>标签</td><td><input type="text" name="txt_art_Tags" value="<%: m.art_Tags %>" /></td></tr>
        <tr><td>来源</td><td><input type="text" name="txt_art_From" value="<%: str_art_from1 %>" /> 网址 <input type="text" name="txt_txt_art_From2" value="<%: str_art_from2 %>" /></td></tr>
        <tr><td>作者</td><td><input type="text" name="txt_art_Author" value="<%: m.art_Author %>" /></td></tr>
        <tr><td>图片</td><td><input type="text" id="txt_art_Pic" name="txt_art_Pic" value="<%: m.art_Pic %>" style="width:40%" />
            <iframe src="../upload.aspx?p=Article&amp;type=images&amp;id=txt_art_Pic" width="320" height="32" frameborder="0" scrolling="no"></iframe></td></tr>
        <tr><td>摘要</td><td><textarea name="txt_art_AbCon" cols="80" rows="3"><%: m.art_AbCon %></textarea></td></tr>
        <tr><td>内容</td><td><textarea name="txt_art_Con" cols="80" rows="15"><%: str_art_con %></textarea></td></tr>
        <tr><td>关键词</td><td><input type="text" name="txt_art_KeyWords" value="<%: m.art_KeyWords %>" style="width:60%" /></td></tr>
        <tr><td>描述</td><td><input type="text" name="txt_art_Description" value="<%: m.art_Description %>" style="width:60%" /></td></tr>
        <tr><td>添加时间</td><td><input type="text" name="txt_art_AddTime" value="<%= E_DateNow %>" /></td></tr>
        <tr><td>分页</td><td><label><input type="radio" name="ra_art_PageWay" value="False" <%= m.art_PageWay == true ? "" : "checked" %> />手动</label> <label><input type="radio" name="ra_art_PageWay" value="True" <%= m.art_PageWay == true ? "checked" : "" %> />自动</label></td></tr>
        <tr><td>评论</td><td><label><input type="radio" name="ra_art_IsAllowComment" value="True" <%= m.art_IsAllowComment == false ? "" : "checked" %> />允许</label> <label><input type="radio" name="ra_art_IsAllowComment" value="False" <%= m.art_IsAllowComment == false ? "checked" : "" %> />不允许</label></td></tr>
        <tr><td>审核</td><td><label><input type="radio" name="ra_art_AudiTing" value="0" <%= m.art_AudiTing == 1 || m.art_AudiTing == 2 ? "" : "checked" %> />未审核</label> <label><input type="radio" name="ra_art_AudiTing" value="1" <%= m.art_AudiTing == 1 ? "checked" : "" %> />通过</label> <label><input type="radio" name="ra_art_AudiTing" value="2" <%= m.art_AudiTing == 2 ? "checked" : "" %> />不通过</label></td></tr>
        <tr><td>生成</td><td><label><input type="radio" name="ra_art_Build" value="True" <%= m.art_Build == true ? "checked" : "" %> />生成静态页</label> <label><input type="radio" name="ra_art_Build" value="False" <%= m.art_Build == true ? "" : "checked" %> />不生成</label></td></tr>
        <tr><td>静态文件</td><td><input type="text" name="txt_art_HtmlFile" value="<%: m.art_HtmlFile %>" style="width:60%" /></td></tr>
        <tr><td>跳转地址</td><td><input type="text" name="txt_art_HrefUrl" value="<%: m.art_HrefUrl %>" style="width:60%" /></td></tr>
    </table>
<% } %>
    <h3>英文</h3>
    <asp:PlaceHolder ID="pLanguage" runat="server"></asp:PlaceHolder>
    <h3>资源</h3>
    <asp:PlaceHolder ID="pRes" runat="server"></asp:PlaceHolder>
    <p><input type="submit" value="保存" /> <a href="article.aspx">返回列表</a></p>
</form>
    <script type="text/javascript">loadColumns('sel_ccid', 'hid_ccid', 'dorbefen_Article', 1, '../col/Hd_Get_CustomClass.ashx?');</script>
</body>
</html>
