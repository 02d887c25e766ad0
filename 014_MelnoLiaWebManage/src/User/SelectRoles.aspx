<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.User.SelectRoles" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>分配角色</title>
    <script type="text/javascript" src="user.js"></script>
</head>
<body>
    <form id="f2" runat="server">
        <asp:HiddenField ID="HiddenField_AccountId" runat="server" />
        <asp:HiddenField ID="HiddenField_SelectRoles" runat="server" />
        <table>
            <tr><th>可选角色</th><th></th><th>已选角色</th></tr>
            <tr>
                <td><asp:ListBox ID="ListBox_Roles" runat="server" SelectionMode="Multiple" Rows="10" Width="160" /></td>
                <td><button type="button" onclick="moveRoles('ListBox_Roles', 'ListBox_SelectRoles')">添加 &gt;&gt;</button><br />
                    <button type="button" onclick="moveRoles('ListBox_SelectRoles', 'ListBox_Roles')">&lt;&lt; 移除</button></td>
                <td><asp:ListBox ID="ListBox_SelectRoles" runat="server" SelectionMode="Multiple" Rows="10" Width="160" /></td>
            </tr>
        </table>
        <p><button type="button" onclick="saveRoles()">保存</button> <button type="button" onclick="window.close()">关闭</button></p>
    </form>
</body>
</html>
