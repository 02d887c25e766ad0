<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.BasicContent.SpecialClass_Add" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加专题子类</title>
</head>
<body>
<form method="post" action="SpecialClass_Add.aspx?action=add">
    <input type="hidden" name="hid_spe_id" value="<%: strSpeID %>" />
    <p>子类名称 <input type="text" name="txt_spec_Name" /> <input type="submit" value="添加" /> <a href="SpecialClass.aspx?spe_id=<%: strSpeID %>">返回</a></p>
</form>
</body>
</html>
