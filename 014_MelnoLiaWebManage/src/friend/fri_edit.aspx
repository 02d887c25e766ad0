<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.friend.fri_edit" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>编辑友情链接</title>
</head>
<body>
    <h3>编辑友情链接</h3>
    <form method="post" action="fri_edit.aspx?action=edit">
        <input type="hidden" name="hid_fri_id" value="<%= E_fri_id %>" />
        <input type="hidden" name="hidImages" value="<%= HttpUtility.HtmlAttributeEncode(E_fri_images) %>" />
        <p>网站名称: <input type="text" name="txt_sitename" value="<%= HttpUtility.HtmlAttributeEncode(E_sitename) %>" /></p>
        <p>网　　址: <input type="text" name="txt_fri_url" value="<%= HttpUtility.HtmlAttributeEncode(E_fri_url) %>" /></p>
        <p>图　　片: <input type="text" name="fri_images" value="<%= HttpUtility.HtmlAttributeEncode(E_fri_images) %>" /></p>
        <p>有　　效: <label><input type="radio" name="ch_fri_unlock" value="1" <%= E_fri_unlock == "0" ? "" : "checked=\"checked\"" %> />是</label>
            <label><input type="radio" name="ch_fri_unlock" value="0" <%= E_fri_unlock == "0" ? "checked=\"checked\"" : "" %> />否</label></p>
        <p>排　　序: <input type="text" name="txt_fri_sort" value="<%= E_fri_sort %>" /></p>
        <p><input type="submit" value="保存" />
            <a href="fri_edit.aspx?action=del&amp;fid=<%= E_fri_id %>" onclick="return confirm('确定删除?')">删除</a>
            <a href="fri_list.aspx">返回列表</a></p>
    </form>
</body>
</html>
