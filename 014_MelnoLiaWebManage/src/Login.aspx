<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Login" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>MelnoLia 网站管理 - 登录</title>
</head>
<body>
    <form method="post" action="Login.aspx?action=login">
        <p>用户名: <input type="text" name="txt_admname" /></p>
        <p>密　码: <input type="password" name="txt_admpassword" /></p>
        <p>验证码: <input type="text" name="ui_Code" size="6" />
            <img id="Img1" runat="server" src="/Call/VerifyCode.aspx" alt="验证码" onclick="this.src='/Call/VerifyCode.aspx?'+Math.random()" /></p>
        <p><input type="submit" value="登录" /></p>
    </form>
</body>
</html>
