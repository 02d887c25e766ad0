<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.content.con_edit" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改扩展内容</title>
    <script type="text/javascript" src="Generator.js"></script>
    <script type="text/javascript" src="../col/col.js"></script>
</head>
<body>
    <h3>修改扩展内容</h3>
    <p><a href="../ext/extcon_list.aspx?eid=<%= temc_extf_id %>">内容列表</a></p>
    <form method="post" action="con_edit.aspx?action=edit">
        <input type="hidden" name="hid_fiec_id" value="<%= E_fiec_id %>" />
        <input type="hidden" name="ExtfId" value="<%= temc_extf_id %>" />
        <input type="hidden" name="K_table" value="<%= key_table %>" />
        <input type="hidden" name="hid_eid" value="<%= E_eid %>" />
        <table>
            <tr><td><div align="right">栏目</div></td><td><select name="K_id"><option value="<%= key_id %>"><%= key_id %></option></select></td></tr>
            <%= FC_HTML %>
            <tr><td><div align="right">标签</div></td><td><input type="text" name="txt_tag" value="<%= HttpUtility.HtmlAttributeEncode(E_tags) %>" /></td></tr>
            <tr><td><div align="right">静态文件名</div></td><td><input type="text" name="txt_fiec_htmlfile" value="<%= HttpUtility.HtmlAttributeEncode(E_fiec_htmlfile) %>" /></td></tr>
        </table>
        <p><input type="submit" value="保存" /></p>
    </form>
    <script type="text/javascript">
        // The columns whose content table is this extension model, the content's own column chosen.
        get("../col/Hd_Get_CustomClass.ashx?totable=" + encodeURIComponent("dorbefen_FieldCon,<%= temc_extf_id %>"), function (t) {
            var sel = document.getElementsByName("K_id")[0], items = t ? t.split("|") : [];
            for (var i = 0; i < items.length; i++) {
                var p = items[i].split(",");
                if (p[1] == sel.options[0].value) sel.options[0].text = p[0]; else sel.options.add(new Option(p[0], p[1]));
            }
        });
    </script>
</body>
</html>
