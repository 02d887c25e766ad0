<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Plug.ActionSetUp" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>安装插件</title>
    <script type="text/javascript" src="plug.js"></script>
</head>
<body>
    <p>安装插件包 <%= sid %>: <span id="progress">...</span></p>
    <iframe id="work" src="Ajax/action.aspx?action=actionsetup&amp;id=<%= sid %>" width="1" height="1" frameborder="0"></iframe>
    <p><a href="PlugList.aspx">插件列表</a> <a href="InstallPlugin.aspx">安装插件</a></p>
</body>
</html>
