<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Plug.PlugModify" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改插件菜单</title>
</head>
<body>
    <form id="f2" runat="server">
        <asp:HiddenField ID="hidPlugId" runat="server" />
        <table>
            <tr><td>编号</td><td><asp:Label ID="lblId" runat="server" /></td></tr>
            <tr><td>名称</td><td><asp:TextBox ID="txtName" runat="server" /></td></tr>
            <tr><td>上级菜单</td><td><asp:DropDownList ID="DropDownList_MenuTreeId" runat="server" /></td></tr>
            <tr><td>链接地址</td><td><asp:TextBox ID="txtChainedAddress" runat="server" Columns="50" /></td></tr>
            <tr><td>排序</td><td><asp:TextBox ID="txtSort" runat="server" /></td></tr>
            <tr><td>描述</td><td><asp:TextBox ID="txtDescription" runat="server" /></td></tr>
        </table>
        <asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
        <a href="PlugMenu.aspx?id=<%= plugid %>">返回</a>
    </form>
</body>
</html>
