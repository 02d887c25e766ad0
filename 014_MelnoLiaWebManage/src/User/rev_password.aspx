<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.user.rev_password" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改密码</title>
</head>
<body>
    <h3>修改密码</h3>
    <form method="post" action="rev_password.aspx">
        <p>旧密码: <input type="password" name="txt_old_upassword" /></p>
        <p>新密码: <input type="password" name="txt_new_upassword" /></p>
        <p>再输入: <input type="password" name="txt_new_upassword2" /></p>
        <p><input type="submit" value="修改" /></p>
    </form>
</body>
</html>
