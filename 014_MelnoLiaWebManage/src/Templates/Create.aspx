<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Templates.Create" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>新建模板</title>
</head>
<body style="font: 13px sans-serif">
    <p><a href="TemplatesList.aspx">模板列表</a></p>
    <form id="f2" runat="server" enctype="multipart/form-data">
        <p>名称: <asp:TextBox ID="txtName" runat="server" /></p>
        <p>作者: <asp:TextBox ID="txtAuthor" runat="server" /></p>
        <p>下载地址: <asp:TextBox ID="txtDownUrl" runat="server" /></p>
        <p>网址: <asp:TextBox ID="txtHttpUrl" runat="server" /></p>
        <p>缩略图: <asp:FileUpload ID="txtConPic" runat="server" /></p>
        <p>大图: <asp:FileUpload ID="txtPic" runat="server" /></p>
        <p>说明:<br /><asp:TextBox ID="txtCon" runat="server" TextMode="MultiLine" Rows="5" Columns="60" /></p>
        <p><asp:Button runat="server" Text="创建" OnClick="Unnamed1_Click" /></p>
    </form>
</body>
</html>
