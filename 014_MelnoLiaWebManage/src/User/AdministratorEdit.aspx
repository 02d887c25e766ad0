<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.User.AdministratorEdit" %>
<asp:Content ContentPlaceHolderID="planHead" runat="server"><script type="text/javascript" src="user.js"></script></asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>编辑管理员</h3>
    <input type="hidden" name="hid_adm_id" value="<%= E_adm_id %>" />
    <p>用户名: <input type="text" name="txt_adm_uname" value="<%= HttpUtility.HtmlAttributeEncode(E_adm_uname) %>" /></p>
    <p>密　码: <input type="password" name="txt_adm_password" value="<%= HttpUtility.HtmlAttributeEncode(E_adm_upassword) %>" /></p>
    <p>状　态: <label><input type="radio" name="rad_adm_unlock" value="True" <%= E_adm_unlock == "False" ? "" : "checked=\"checked\"" %> />正常</label>
        <label><input type="radio" name="rad_adm_unlock" value="False" <%= E_adm_unlock == "False" ? "checked=\"checked\"" : "" %> />锁定</label></p>
    <p><button type="button" onclick="postTo('AdministratorEdit.aspx?action=edit')">保存</button>
        <a href="SelectRoles.aspx?accountId=<%= E_adm_id %>" target="_blank">分配角色</a>
        <a href="AdministratorEdit.aspx?action=del&amp;aid=<%= E_adm_id %>" onclick="return confirm('确定删除此管理员?')">删除</a>
        <a href="AdministratorList.aspx">返回</a></p>
</asp:Content>
