<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.template.up_template" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加模板</title>
</head>
<body>
    <p><a href="add_tem.aspx">添加模板</a> | <a href="tem_list.aspx">模板列表</a></p>
</body>
</html>
