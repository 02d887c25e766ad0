<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.lore.add_lore" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加常用链接</title>
</head>
<body>
    <h3>添加常用链接</h3>
    <form method="post" action="add_lore.aspx?action=add">
        <p>文　字: <input type="text" name="txt_lor_con" /></p>
        <p>链　接: <input type="text" name="txt_lor_url" /></p>
        <p>打开方式: <label><input type="radio" name="rad_lor_target" value="_blank" checked="checked" />新窗口</label>
            <label><input type="radio" name="rad_lor_target" value="_self" />本窗口</label></p>
        <p><input type="submit" value="添加" /> <a href="view_lore.aspx">返回列表</a></p>
    </form>
</body>
</html>
