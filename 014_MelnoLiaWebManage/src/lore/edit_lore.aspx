<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.lore.edit_lore" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>编辑常用链接</title>
</head>
<body>
    <h3>编辑常用链接</h3>
    <form method="post" action="edit_lore.aspx?action=edit">
        <input type="hidden" name="hid_Lid" value="<%= E_Lid %>" />
        <p>文　字: <input type="text" name="txt_lor_con" value="<%= HttpUtility.HtmlAttributeEncode(E_lor_con) %>" /></p>
        <p>链　接: <input type="text" name="txt_lor_url" value="<%= HttpUtility.HtmlAttributeEncode(E_lor_url) %>" /></p>
        <p>打开方式: <label><input type="radio" name="rad_lor_target" value="_blank" <%= E_rad_lor_target == "_self" ? "" : "checked=\"checked\"" %> />新窗口</label>
            <label><input type="radio" name="rad_lor_target" value="_self" <%= E_rad_lor_target == "_self" ? "checked=\"checked\"" : "" %> />本窗口</label></p>
        <p><input type="submit" value="保存" />
            <a href="edit_lore.aspx?action=del&amp;lid=<%= E_Lid %>" onclick="return confirm('确定删除?')">删除</a>
            <a href="view_lore.aspx">返回列表</a></p>
    </form>
</body>
</html>
