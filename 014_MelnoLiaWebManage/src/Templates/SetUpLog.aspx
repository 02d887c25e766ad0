<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Templates.SetUpLog" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>安装日志</title>
</head>
<body style="font: 13px sans-serif">
    <form id="form1" runat="server">
        <p><a href="TemplateInstallation.aspx">返回</a></p>
        <asp:TextBox ID="TextBox1" runat="server" TextMode="MultiLine" Rows="20" Columns="100" ReadOnly="true" />
    </form>
</body>
</html>
