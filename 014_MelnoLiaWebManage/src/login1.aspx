<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.login1" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>MelnoLia V2.3 网站管理 - 登录</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>用户名: <asp:TextBox ID="txtusername" runat="server" /></p>
        <p>密　码: <asp:TextBox ID="txtpassword" runat="server" TextMode="Password" /></p>
        <p>验证码: <asp:TextBox ID="txtverifycode" runat="server" Columns="6" />
            <img id="Img1" runat="server" src="/Call/VerifyCode.aspx" alt="验证码" onclick="this.src='/Call/VerifyCode.aspx?'+Math.random()" /></p>
        <p><asp:ImageButton ID="btnLogin" runat="server" ImageUrl="~/Manage/images/login.png" AlternateText="登录" OnClick="btnLogin_Click" /> <asp:Label ID="lblerr" runat="server" /></p>
    </form>
</body>
</html>
