<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.User.PermissionsAdd" %>
<asp:Content ContentPlaceHolderID="planHead" runat="server"><script type="text/javascript" src="user.js"></script></asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>添加权限</h3>
    <p>名称: <input type="text" name="txt_name" /></p>
    <p>标识: <input type="text" name="txt_per_sign" /></p>
    <p><button type="button" onclick="postTo('PermissionsAdd.aspx?action=add')">添加</button> <a href="PermissionsList.aspx">返回</a></p>
</asp:Content>
