<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Plug.PlugPack" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>插件打包</title>
    <script type="text/javascript" src="plug.js"></script>
    <script type="text/javascript">
        // the frame hands on the package's path when the zip is made
        function setDir(dir) {
            var a = document.getElementById("zip");
            a.href = dir.replace(/^~/, "");
            a.innerHTML = dir == "" ? "打包失败,请查看日志" : "下载 " + a.href;
        }
    </script>
</head>
<body>
    <p><a href="PlugList.aspx">插件列表</a></p>
    <form id="f2" runat="server">
        <input type="button" value="打包插件" onclick="runInFrame('Ajax/action.aspx?action=PlugPack&plugid=<%= plugid %>')" />
        <span id="progress"></span> <a id="zip"></a>
    </form>
    <iframe id="work" width="1" height="1" frameborder="0"></iframe>
</body>
</html>
