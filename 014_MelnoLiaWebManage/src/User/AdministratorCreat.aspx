<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.User.AdministratorCreat" %>
<asp:Content ContentPlaceHolderID="planHead" runat="server"><script type="text/javascript" src="user.js"></script></asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>添加管理员</h3>
    <p>用户名: <input type="text" name="txt_adm_uname" /></p>
    <p>密　码: <input type="password" name="txt_adm_password" /></p>
    <p>确认密码: <input type="password" name="txt_adm_password2" /></p>
    <p>状　态: <label><input type="radio" name="rad_adm_unlock" value="True" checked="checked" />正常</label>
        <label><input type="radio" name="rad_adm_unlock" value="False" />锁定</label></p>
    <p><button type="button" onclick="var f = document.forms[0];
        if (f.txt_adm_uname.value == '' || f.txt_adm_password2.value == '') { alert('请填写用户名和密码'); return; }
        if (f.txt_adm_password.value != f.txt_adm_password2.value) { alert('两次输入的密码不一致'); return; }
        postTo('AdministratorAdd.aspx?action=add');">添加</button></p>
</asp:Content>
