<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.ext.edit_ext" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改扩展字段</title>
    <script type="text/javascript" src="ext.js"></script>
</head>
<body>
    <h3>修改扩展字段</h3>
    <p><a href="ext_type.aspx">扩展字段列表</a></p>
    <form method="post" action="edit_ext.aspx">
        <input type="hidden" name="action" value="edit" />
        <input type="hidden" name="hid_E_eid" value="<%= E_eid %>" />
        <input type="hidden" name="hid_E_fief_id" value="<%= E_fief_id %>" />
        <p>类型名称 <input type="text" name="txt_extf_type_name" value="<%= HttpUtility.HtmlAttributeEncode(E_extf_type_name) %>" /></p>
        <table id="fields">
        <% for (int i = 1; i <= 15; i++) {
               string name = GetE_name(i), type = name == "" ? "" : GetFrom(i, "froi_id"); %>
            <tr><td>字段 <%= i %></td><td><input type="text" name="txt_extf_name_<%= i %>" value="<%= HttpUtility.HtmlAttributeEncode(name) %>" /></td>
                <td><input type="hidden" name="hid_fief_type_<%= i %>" value="<%= type == "" ? "0" : type %>" />
                    <span id="froi_<%= i %>"><%= type == "" ? "单行文本(默认)" : HttpUtility.HtmlEncode(GetFrom(i, "froi_name")) %></span>
                    <input type="button" value="选择元素" onclick="pickElement('view_froi.aspx', <%= i %>)" />
                    <input type="button" value="新建元素" onclick="pickElement('../FromInit/froi_sel_element.aspx', <%= i %>)" /></td></tr>
        <% } %>
        </table>
        <p><input type="submit" value="保存" /></p>
    </form>
</body>
</html>
