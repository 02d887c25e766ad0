<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Template.TemplateHtmlEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>编辑模板</title>
</head>
<body>
    <h3>编辑模板 <%= HttpUtility.HtmlEncode(FileName) %></h3>
    <p><a href="tem_list.aspx">模板列表</a></p>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hid_path" runat="server" />
        <p><asp:TextBox ID="textContentHtml" runat="server" TextMode="MultiLine" Columns="100" Rows="30" /></p>
        <p><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
            <asp:Button ID="btnReset" runat="server" Text="重新载入" OnClick="btnReset_Click" /></p>
    </form>
</body>
</html>
