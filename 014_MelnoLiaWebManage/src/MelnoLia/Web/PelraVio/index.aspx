<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Member.index" %>
<!DOCTYPE html>
<html>
<head><title>会员中心</title></head>
<body>
<p><%= HttpUtility.HtmlEncode(answer) %></p>
<form method="post" action="index.aspx?action=reg"><p>注册 邮箱或手机 <input name="txt_name" /> 密码 <input type="password" name="txt_password" /> <input type="submit" value="注册" /></p></form>
<form method="post" action="index.aspx?action=login"><p>登录 帐号 <input name="txt_name" /> 密码 <input type="password" name="txt_password" /> <input type="submit" value="登录" /></p></form>
<form method="post" action="index.aspx?action=exit"><p><input type="submit" value="退出" /></p></form>
<form method="post" action="index.aspx?action=password"><p>原密码 <input type="password" name="txt_oldpassword" /> 新密码 <input type="password" name="txt_password" /> <input type="submit" value="改密码" /></p></form>
<form method="post" action="index.aspx?action=getpassword"><p>找回密码 用户名 <input name="txt_name" /> 邮箱 <input name="txt_email" /> <input type="submit" value="发送邮件" /></p></form>
<form method="post" action="index.aspx?action=bind"><p>绑定邮箱 <input name="txt_email" /> <input type="submit" value="发送邮件" /></p></form>
<form method="post" action="index.aspx?action=activ"><p>激活邮箱 <input name="txt_email" /> <input type="submit" value="发送邮件" /></p></form>
</body>
</html>
