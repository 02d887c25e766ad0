<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.basiccontent.soft_edit" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>编辑软件</title>
    <script type="text/javascript" src="../content/content.js"></script>
</head>
<body>
<form method="post" action="soft_edit.aspx?action=edit">
<% if (model_soft != null && model_soft.s_ID > 0) { var m = model_soft; %>
    <input type="hidden" name="hid_s_id" value="<%= m.s_ID %>" />
    <input type="hidden" name="from_url" value="<%: from_url %>" />
    <input type="hidden" name="txt_s_Down_Url2" value="<%: m.s_Down_Url %>" />
    <table border="0" cellpadding="4">
        <tr><td>栏目</td><td><input type="hidden" id="hid_ccid" name="hid_ccid" value="<%= m.CustomClassId %>" /><select id="sel_ccid"><option value="<%= m.CustomClassId %>"><%: str_cname %></option></select></td></tr>
        <tr><td>软件名称</td><td><input type="text" name="txt_s_Title" value="<%: m.s_Title %>" style="width:60%" /> 颜色 <input type="text" name="txt_s_TitleColor" value="<%: m.s_TitleColor %>" size="8" /></td></tr>
        <tr><td>副标题</td><td><input type="text" name="txt_s_AbTitle" value="<%: m.s_AbTitle %>" style="width:60%" /></td></tr>
        <tr><td>属性</td><td><input type="text" name="ck_s_Attribute" value="<%: m.s_Attribute %>" /></td></tr>
        <tr><td>标签</td><td><input type="text" name="txt_s_Tags" value="<%: m.s_Tags %>" /></td></tr>
        <tr><td>来源</td><td><input type="text" name="txt_s_From" value="<%: m.s_From %>" /></td></tr>
        <tr><td>开发者</td><td><input type="text" name="txt_s_Developer" value="<%: m.s_Developer %>" /> 联系人 <input type="text" name="txt_s_Linkman" value="<%: m.s_Linkman %>" /></td></tr>
        <tr><td>语言</td><td><input type="text" name="sel_s_Lanage" value="<%: m.s_Lanage %>" /> 类型 <input type="text" name="sel_s_Type" value="<%: m.s_Type %>" /></td></tr>
        <tr><td>运行环境</td><td><input type="text" name="txt_s_Os" value="<%: m.s_Os %>" /> 大小 <input type="text" name="txt_s_Size" value="<%: m.s_Size %>" size="10" /> 下载次数 <input type="text" name="txt_s_DowndEgree" value="<%= m.s_DowndEgree ?? 0 %>" size="6" /></td></tr>
        <tr><td>软件文件</td><td><input type="text" id="txt_file_url" name="txt_file_url" value="<%: m.s_Down_Url %>" style="width:40%" />
            <iframe src="../upload.aspx?p=Soft&amp;type=soft&amp;id=txt_file_url" width="320" height="32" frameborder="0" scrolling="no"></iframe></td></tr>
        <tr><td>图片</td><td><input type="text" id="txt_s_Pic" name="txt_s_Pic" value="<%: m.s_Pic %>" style="width:40%" />
            <iframe src="../upload.aspx?p=Soft&amp;type=images&amp;id=txt_s_Pic" width="320" height="32" frameborder="0" scrolling="no"></iframe></td></tr>
        <tr><td>演示图片</td><td><input type="text" id="hid_s_ViewDemoPic" name="hid_s_ViewDemoPic" value="<%: m.s_ViewDemoPic %>" style="width:40%" /></td></tr>
        <tr><td>演示地址</td><td><input type="text" name="txt_s_Demo_Url" value="<%: m.s_Demo_Url %>" style="width:60%" /></td></tr>
        <tr><td>摘要</td><td><textarea name="txt_s_AbCon" cols="80" rows="3"><%: m.s_AbCon %></textarea></td></tr>
        <tr><td>介绍</td><td><textarea name="txt_s_Con" cols="80" rows="10"><%: m.s_Con %></textarea></td></tr>
        <tr><td>关键词</td><td><input type="text" name="txt_s_KeyWords" value="<%: m.s_KeyWords %>" style="width:60%" /></td></tr>
        <tr><td>描述</td><td><input type="text" name="txt_s_Description" value="<%: m.s_Description %>" style="width:60%" /></td></tr>
        <tr><td>添加时间</td><td><input type="text" name="txt_s_AddTime" value="<%= m.s_AddTime ?? DateTime.Now %>" /></td></tr>
        <tr><td>分页</td><td><label><input type="radio" name="ra_s_PageWay" value="False" <%= m.s_PageWay ? "" : "checked" %> />手动</label> <label><input type="radio" name="ra_s_PageWay" value="True" <%= m.s_PageWay ? "checked" : "" %> />自动</label></td></tr>
        <tr><td>评论</td><td><label><input type="radio" name="ra_s_IsAllowComment" value="True" <%= m.s_IsAllowComment ? "checked" : "" %> />允许</label> <label><input type="radio" name="ra_s_IsAllowComment" value="False" <%= m.s_IsAllowComment ? "" : "checked" %> />不允许</label></td></tr>
        <tr><td>审核</td><td><label><input type="radio" name="ra_s_AudiTing" value="0" <%= m.s_AudiTing == 1 || m.s_AudiTing == 2 ? "" : "checked" %> />未审核</label> <label><input type="radio" name="ra_s_AudiTing" value="1" <%= m.s_AudiTing == 1 ? "checked" : "" %> />通过</label> <label><input type="radio" name="ra_s_AudiTing" value="2" <%= m.s_AudiTing == 2 ? "checked" : "" %> />不通过</label></td></tr>
        <tr><td>生成</td><td><label><input type="radio" name="ra_s_Build" value="True" <%= m.s_Build ? "checked" : "" %> />生成静态页</label> <label><input type="radio" name="ra_s_Build" value="False" <%= m.s_Build ? "" : "checked" %> />不生成</label></td></tr>
        <tr><td>静态文件</td><td><input type="text" name="txt_s_HtmlFile" value="<%: m.s_HtmlFile %>" style="width:60%" /></td></tr>
        <tr><td>跳转地址</td><td><input type="text" name="txt_s_HrefUrl" value="<%: m.s_HrefUrl %>" style="width:60%" /></td></tr>
    </table>
<% } %>
    <h3>英文</h3>
    <asp:PlaceHolder ID="pLanguage" runat="server"></asp:PlaceHolder>
    <h3>资源</h3>
    <asp:PlaceHolder ID="pRes" runat="server"></asp:PlaceHolder>
    <p><input type="submit" value="保存" /> <a href="soft.aspx">返回列表</a></p>
</form>
    <script type="text/javascript">loadColumns('sel_ccid', 'hid_ccid', 'dorbefen_Soft', 1, '../col/Hd_Get_CustomClass.ashx?');</script>
</body>
</html>
