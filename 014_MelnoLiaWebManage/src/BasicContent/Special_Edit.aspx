<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.BasicContent.Special_Edit" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>编辑专题</title>
    <script type="text/javascript" src="../content/content.js"></script>
</head>
<body>
<form method="post" action="Special_Edit.aspx?action=edit">
<% if (str_sid != "") { var m = model_spe; %>
    <input type="hidden" name="hid_sid" value="<%= str_sid %>" />
    <input type="hidden" name="from_url" value="<%: from_url %>" />
    <table border="0" cellpadding="4">
        <tr><td>栏目</td><td><input type="hidden" id="hid_ccid" name="hid_ccid" value="<%= str_s_ccid %>" /><select id="sel_ccid"><option value="<%= str_s_ccid %>"><%: new MelnoLia.BLL.dorbefen_CustomClass().GetCnameBycid(m.CustomClassId ?? 0) %></option></select></td></tr>
        <tr><td>专题名称</td><td><input type="text" name="txt_spe_Title" value="<%: str_title %>" style="width:60%" /></td></tr>
        <tr><td>属性</td><td><input type="text" name="ck_spe_Attribute" value="<%: m.spe_Attribute %>" /></td></tr>
        <tr><td>标签</td><td><input type="text" name="txt_spe_Tags" value="<%: m.spe_Tags %>" /> 作者 <input type="text" name="txt_spe_Author" value="<%: m.spe_Author %>" /></td></tr>
        <tr><td>图片</td><td><input type="text" id="txt_spe_IntroPic" name="txt_spe_IntroPic" value="<%: m.spe_IntroPic %>" style="width:40%" />
            <iframe src="../upload.aspx?p=Special&amp;type=images&amp;id=txt_spe_IntroPic" width="320" height="32" frameborder="0" scrolling="no"></iframe></td></tr>
        <tr><td>导读</td><td><textarea name="txt_spe_Reading" cols="80" rows="8"><%: str_con %></textarea></td></tr>
        <tr><td>关键词</td><td><input type="text" name="txt_spe_KeyWords" value="<%: m.spe_KeyWords %>" style="width:60%" /></td></tr>
        <tr><td>描述</td><td><input type="text" name="txt_spe_Description" value="<%: m.spe_Description %>" style="width:60%" /></td></tr>
        <tr><td>添加时间</td><td><input type="text" name="txt_spe_AddTime" value="<%= m.spe_AddTime ?? DateTime.Now %>" /></td></tr>
        <tr><td>评论</td><td><label><input type="radio" name="ra_spe_IsAllowComment" value="True" <%= m.spe_IsAllowComment ? "checked" : "" %> />允许</label> <label><input type="radio" name="ra_spe_IsAllowComment" value="False" <%= m.spe_IsAllowComment ? "" : "checked" %> />不允许</label></td></tr>
        <tr><td>审核</td><td><label><input type="radio" name="ra_spe_AudiTing" value="0" <%= m.spe_AudiTing == 1 || m.spe_AudiTing == 2 ? "" : "checked" %> />未审核</label> <label><input type="radio" name="ra_spe_AudiTing" value="1" <%= m.spe_AudiTing == 1 ? "checked" : "" %> />通过</label> <label><input type="radio" name="ra_spe_AudiTing" value="2" <%= m.spe_AudiTing == 2 ? "checked" : "" %> />不通过</label></td></tr>
        <tr><td>生成</td><td><label><input type="radio" name="ra_spe_Build" value="True" <%= m.spe_Build ? "checked" : "" %> />生成静态页</label> <label><input type="radio" name="ra_spe_Build" value="False" <%= m.spe_Build ? "" : "checked" %> />不生成</label></td></tr>
        <tr><td>静态文件</td><td><input type="text" name="txt_spe_HtmlFile" value="<%: m.spe_HtmlFile %>" style="width:60%" /></td></tr>
        <tr><td>跳转地址</td><td><input type="text" name="txt_spe_HrefUrl" value="<%: m.spe_HrefUrl %>" style="width:60%" /></td></tr>
    </table>
<% } %>
    <p><input type="submit" value="保存" /> <a href="Special.aspx">返回列表</a></p>
</form>
    <script type="text/javascript">loadColumns('sel_ccid', 'hid_ccid', 'dorbefen_Special', 1, '../col/Hd_Get_CustomClass.ashx?');</script>
</body>
</html>
