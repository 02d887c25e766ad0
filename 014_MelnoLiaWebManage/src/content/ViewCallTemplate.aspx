<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Content.ViewCallTemplate" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>模板调用</title>
</head>
<body>
    <h3>列表调用</h3>
    <textarea cols="100" rows="16" readonly="readonly"><%: strList %></textarea>
    <h3>内容调用</h3>
    <textarea cols="100" rows="24" readonly="readonly"><%: strCon %></textarea>
</body>
</html>
