<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.plug.add_plug" %>
<%-- Its code is empty and nothing in the program writes the v2 registry: a plug-in is added by hand (README). --%>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加插件</title>
</head>
<body>
    <h3>添加插件</h3>
    <p>将插件文件夹放到 /plug/ 下, 并在 /plug/plug.config 中加入一项: &lt;item name="插件文件夹" config="插件配置文件" /&gt;</p>
    <p><a href="plug_list.aspx">返回插件列表</a></p>
</body>
</html>
