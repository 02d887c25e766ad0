<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.content.con_view" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>查看扩展内容</title>
</head>
<body>
    <h3>查看扩展内容</h3>
    <table border="1" cellpadding="4" cellspacing="0">
        <%= FCHTML %>
        <tr><td align="right">添加时间 ：</td><td><%= E_fiec_addtime %></td></tr>
        <tr><td align="right">静态文件 ：</td><td><%= HttpUtility.HtmlEncode(E_fiec_dirname) %><%= HttpUtility.HtmlEncode(E_fiec_htmlfile) %></td></tr>
        <tr><td align="right">关键字 ：</td><td><%= HttpUtility.HtmlEncode(E_seo_keywords) %></td></tr>
        <tr><td align="right">描述 ：</td><td><%= HttpUtility.HtmlEncode(E_seo_description) %></td></tr>
    </table>
    <p><a href="javascript:history.back()">返回</a></p>
</body>
</html>
