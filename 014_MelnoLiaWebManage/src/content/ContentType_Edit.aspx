<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Content.ContentType_Edit" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>编辑内容类型</title>
    <script type="text/javascript" src="ContentType.js"></script>
</head>
<body>
<form method="post" action="ContentType_Edit.aspx?action=edit">
    <input type="hidden" name="hid_type_id" value="<%= TypeId %>" />
    <p>类型名称 <input type="text" name="txt_type_name" value="<%: strTypeName %>" /></p>
    <p>表单元素 <select id="sel_froi"><% foreach (var f in fromInitList) { %><option value="<%= f.froi_ID %>"><%: f.froi_Name %></option><% } %></select></p>
    <input type="hidden" id="hid_item" name="hid_item" value="<%= ItemEleCont %>" />
    <table border="1" cellpadding="4" cellspacing="0" id="items">
        <tr><th>项目名称</th><th>表单元素</th><th>排序</th></tr>
        <%= strItemList %>
    </table>
    <p><input type="button" value="+增加项目" onclick="addItem();" /> <input type="button" value="-减少项目" onclick="removeItem();" /></p>
    <p>相关的模板文件需手动更新。 <input type="submit" value="保存" /> <a href="Content.aspx">返回列表</a></p>
</form>
</body>
</html>
