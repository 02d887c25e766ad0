<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Templates.Info" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>模板信息</title>
</head>
<body style="font: 13px sans-serif">
    <p><a href="TemplatesList.aspx">模板列表</a></p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>ID</th><td><asp:Label ID="lblID" runat="server" /></td></tr>
        <tr><th>标识</th><td><asp:Label ID="lblGuid" runat="server" /></td></tr>
        <tr><th>名称</th><td><asp:Label ID="lblName" runat="server" /></td></tr>
        <tr><th>官方</th><td><asp:Label ID="lblOfficialTemplate" runat="server" /></td></tr>
        <tr><th>认证</th><td><asp:Label ID="lblAuthen" runat="server" /></td></tr>
        <tr><th>作者</th><td><asp:Label ID="lblAuthor" runat="server" /></td></tr>
        <tr><th>下载地址</th><td><asp:Label ID="lblDownUrl" runat="server" /></td></tr>
        <tr><th>网址</th><td><asp:Label ID="lblHttpUrl" runat="server" /></td></tr>
        <tr><th>缩略图</th><td><asp:Label ID="lblConPic" runat="server" /></td></tr>
        <tr><th>大图</th><td><asp:Label ID="lblPic" runat="server" /></td></tr>
        <tr><th>说明</th><td><asp:Label ID="lblCon" runat="server" /></td></tr>
        <tr><th>状态</th><td><asp:Label ID="lblIsUse" runat="server" /></td></tr>
        <tr><th>添加时间</th><td><asp:Label ID="lblAddTime" runat="server" /></td></tr>
        <tr><th>更新时间</th><td><asp:Label ID="lblUpTime" runat="server" /></td></tr>
    </table>
</body>
</html>
