<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.WebExplorer.Index" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>文件管理</title>
    <script type="text/javascript" src="tree.js"></script>
</head>
<body style="font: 13px sans-serif">
    <div id="tree" style="float: left; overflow: auto; border-right: 1px solid #ccc; padding: 4px"></div>
    <div style="overflow: hidden; padding: 4px">
        <p>文件: <span id="filepath"></span></p>
        <textarea id="content" rows="28" style="width: 98%"></textarea>
        <p><input type="button" value="保存" onclick="saveFile()" /> <span id="msg"></span></p>
    </div>
    <script type="text/javascript" src="GetAction.aspx?action=<%= HttpUtility.UrlEncode(action) %>&amp;id=<%= HttpUtility.UrlEncode(id) %>"></script>
</body>
</html>
