<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.content.tags_list" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>选择标签</title>
    <script type="text/javascript" src="tags_list.js"></script>
</head>
<body>
    <p><%= FCHTML %></p>
</body>
</html>
