<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Build.Build_Item" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>生成</title>
</head>
<body>
    <p><a href="javascript:history.back()">返回</a></p>
</body>
</html>
