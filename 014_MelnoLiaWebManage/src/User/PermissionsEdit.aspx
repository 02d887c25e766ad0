<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.User.PermissionsEdit" %>
<asp:Content ContentPlaceHolderID="planHead" runat="server"><script type="text/javascript" src="user.js"></script></asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>编辑权限</h3>
    <input type="hidden" name="hid_adm_id" value="<%= id %>" />
    <p>名称: <input type="text" name="txt_name" value="<%= HttpUtility.HtmlAttributeEncode(per_Name) %>" /></p>
    <p>标识: <input type="text" name="txt_per_sign" value="<%= HttpUtility.HtmlAttributeEncode(per_Sign) %>" /></p>
    <p><button type="button" onclick="postTo('PermissionsEdit.aspx?action=edit')">保存</button> <a href="PermissionsList.aspx">返回</a></p>
</asp:Content>
