<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.ext.templateid" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>模板代码</title>
</head>
<body>
    <h3><%= HttpUtility.HtmlEncode(E_extf_type_name) %> 的内容模板代码</h3>
    <p><a href="ext_type.aspx">扩展字段列表</a></p>
    <textarea cols="90" rows="20" readonly="readonly">&lt;table&gt;<%= HttpUtility.HtmlEncode(HTML_TEM_CON) %>&lt;/table&gt;</textarea>
</body>
</html>
