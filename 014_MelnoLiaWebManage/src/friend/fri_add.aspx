<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.friend.fri_add" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加友情链接</title>
</head>
<body>
    <h3>添加友情链接</h3>
    <form method="post" action="fri_add.aspx?action=add">
        <p>网站名称: <input type="text" name="txt_sitename" /></p>
        <p>网　　址: <input type="text" name="txt_fri_url" value="http://" /></p>
        <p>图　　片: <input type="text" name="fri_images" /></p>
        <p>有　　效: <label><input type="radio" name="ch_fri_unlock" value="1" checked="checked" />是</label>
            <label><input type="radio" name="ch_fri_unlock" value="0" />否</label></p>
        <p>排　　序: <input type="text" name="txt_fri_sort" value="0" /></p>
        <p><input type="submit" value="添加" /> <a href="fri_list.aspx">返回列表</a></p>
    </form>
    <form id="form1" runat="server"></form>
</body>
</html>
