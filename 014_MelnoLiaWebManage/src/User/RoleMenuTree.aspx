<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.User.RoleMenuTree" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>角色菜单</title>
    <script type="text/javascript" src="user.js"></script>
</head>
<body>
    <form id="f2" runat="server">
        <h3>角色可见的菜单</h3>
        <p>编号: <asp:Label ID="lblId" runat="server" /> 角色名称: <asp:TextBox ID="txtName" runat="server" /></p>
        <asp:HiddenField ID="HiddenField_id" runat="server" />
        <asp:HiddenField ID="txtCreateAccountId" runat="server" />
        <asp:HiddenField ID="txtRefreshAccountId" runat="server" />
        <asp:HiddenField ID="txtCreateTime" runat="server" />
        <asp:HiddenField ID="txtRefreshTime" runat="server" />
        <asp:Panel ID="panMenuTree" runat="server">
            <table id="menutree"><tbody id="tbody_cell" runat="server"></tbody></table>
        </asp:Panel>
        <p><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
            <asp:Button ID="btnCancle" runat="server" Text="取消" OnClick="btnCancle_Click" /></p>
    </form>
    <script type="text/javascript">menuTree('menutree');</script>
</body>
</html>
