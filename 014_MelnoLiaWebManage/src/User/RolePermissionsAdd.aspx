<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.User.RolePermissionsAdd" %>
<asp:Content ContentPlaceHolderID="planHead" runat="server"><script type="text/javascript" src="user.js"></script></asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>添加角色</h3>
    <p>角色名称: <input type="text" name="txt_name" /></p>
    <p><button type="button" onclick="postTo('RolePermissionsAdd.aspx?action=add')">添加</button> <a href="RolePermissionsList.aspx">返回</a></p>
</asp:Content>
