<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.User.RolePermissionsList" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>角色权限</h3>
    <p><a href="RolePermissionsAdd.aspx">添加角色</a></p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>编号</th><th>角色</th><th>添加时间</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server"><ItemTemplate>
        <tr>
            <td><%# Eval("r_ID") %></td>
            <td><%# HttpUtility.HtmlEncode(Eval("r_Name")) %></td>
            <td><%# Eval("r_AddTime") %></td>
            <td><a href="RolePermissionsEdit.aspx?rid=<%# Eval("r_ID") %>">权限</a>
                <a href="RoleMenuTree.aspx?id=<%# Eval("r_ID") %>">菜单</a>
                <a href="RolePermissionsDelete.aspx?id=<%# Eval("r_ID") %>" onclick="return confirm('确定删除此角色?')">删除</a></td>
        </tr>
        </ItemTemplate></asp:Repeater>
    </table>
</asp:Content>
