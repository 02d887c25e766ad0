<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Member.activpassword" %>
<!DOCTYPE html>
<html>
<head><title>会员中心</title></head>
<body>
<% if (askpassword) { %>
<form method="post"><p>新密码 <input type="password" name="txt_password" /> <input type="submit" value="设置" /></p></form>
<% } %>
<p><%= HttpUtility.HtmlEncode(answer) %></p>
<p><a href="index.aspx">会员中心</a></p>
</body>
</html>
