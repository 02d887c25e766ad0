<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.API.Test" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>接口测试</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>地址: <asp:TextBox ID="URL" runat="server" Columns="80" />
            <asp:DropDownList ID="DropDownList1" runat="server">
                <asp:ListItem Value="POST">POST</asp:ListItem>
                <asp:ListItem Value="GET">GET</asp:ListItem>
            </asp:DropDownList></p>
        <p>参数: <asp:TextBox ID="TextBox_pass" runat="server" Columns="80" /></p>
        <p><asp:Button ID="Button1" runat="server" Text="提交" OnClick="Button1_Click" /></p>
        <p><asp:TextBox ID="TextBox3" runat="server" TextMode="MultiLine" Rows="12" Columns="100" /></p>
    </form>
</body>
</html>
