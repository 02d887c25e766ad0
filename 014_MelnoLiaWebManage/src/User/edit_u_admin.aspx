<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.user.edit_u_admin" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>编辑管理员</title>
</head>
<body>
    <h3>编辑管理员</h3>
    <form method="post" action="edit_u_admin.aspx?action=edit">
        <input type="hidden" name="hid_adm_id" value="<%= E_adm_id %>" />
        <p>用户名: <input type="text" name="txt_adm_uname" value="<%= HttpUtility.HtmlAttributeEncode(E_adm_uname) %>" /></p>
        <p>密　码: <input type="password" name="txt_adm_password" value="<%= HttpUtility.HtmlAttributeEncode(E_adm_upassword) %>" /></p>
        <p>状　态: <label><input type="radio" name="rad_adm_unlock" value="True" <%= E_adm_unlock == "False" ? "" : "checked=\"checked\"" %> />正常</label>
            <label><input type="radio" name="rad_adm_unlock" value="False" <%= E_adm_unlock == "False" ? "checked=\"checked\"" : "" %> />锁定</label></p>
        <p><input type="submit" value="保存" />
            <button type="submit" formaction="edit_u_admin.aspx?action=del&amp;aid=<%= E_adm_id %>" onclick="return confirm('确定删除此管理员?')">删除</button>
            <a href="u_admin_list.aspx">返回列表</a></p>
    </form>
</body>
</html>
