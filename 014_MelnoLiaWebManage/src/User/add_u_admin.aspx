<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.user.add_u_admin" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加管理员</title>
</head>
<body>
    <h3>添加管理员</h3>
    <form method="post" action="add_u_admin.aspx?action=add">
        <p>用户名: <input type="text" name="txt_adm_uname" /></p>
        <p>密　码: <input type="password" name="txt_adm_password2" /></p>
        <p>状　态: <label><input type="radio" name="rad_adm_unlock" value="True" checked="checked" />正常</label>
            <label><input type="radio" name="rad_adm_unlock" value="False" />锁定</label></p>
        <p><input type="submit" value="添加" /> <a href="u_admin_list.aspx">返回列表</a></p>
    </form>
</body>
</html>
