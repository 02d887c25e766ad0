<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.User.PermissionsList" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>权限列表</h3>
    <p><a href="PermissionsAdd.aspx">添加权限</a></p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>编号</th><th>名称</th><th>标识</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server"><ItemTemplate>
        <tr>
            <td><%# Eval("per_ID") %></td>
            <td><%# HttpUtility.HtmlEncode(Eval("per_Name")) %></td>
            <td><%# HttpUtility.HtmlEncode(Eval("per_Sign")) %></td>
            <td><a href="PermissionsEdit.aspx?aid=<%# Eval("per_ID") %>">编辑</a>
                <a href="PermissionsEdit.aspx?action=del&amp;aid=<%# Eval("per_ID") %>" onclick="return confirm('确定删除此权限?')">删除</a></td>
        </tr>
        </ItemTemplate></asp:Repeater>
    </table>
</asp:Content>
