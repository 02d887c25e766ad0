<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.tag.add_tag" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加标签</title>
</head>
<body>
    <h3>添加标签</h3>
    <form method="post" action="add_tag.aspx?action=add">
        <p>标签: <input type="text" name="txt_tag_name" /> <input type="submit" value="添加" /> <a href="tag_list.aspx">返回列表</a></p>
    </form>
    <form id="form1" runat="server"></form>
</body>
</html>
