<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.BasicContent.SpecialClass_Edit" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>编辑专题子类</title>
</head>
<body>
<form method="post" action="SpecialClass_Edit.aspx?action=edit">
    <input type="hidden" name="hid_spec_id" value="<%= str_spec_id %>" />
    <input type="hidden" name="from_url" value="<%: from_url %>" />
    <p>子类名称 <input type="text" name="txt_spec_Name" value="<%: str_spec_name %>" /> <input type="submit" value="保存" /></p>
</form>
</body>
</html>
