<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.content.add_FieldCon" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加扩展内容</title>
    <script type="text/javascript" src="Generator.js"></script>
    <script type="text/javascript" src="../col/col.js"></script>
</head>
<body>
    <h3>添加扩展内容</h3>
    <p><a href="../ext/extcon_list.aspx?eid=<%= temc_extf_id %>">内容列表</a></p>
    <form method="post" action="add_FieldCon_com.ashx">
        <input type="hidden" name="ExtfId" value="<%= temc_extf_id %>" />
        <input type="hidden" name="EleCount" value="<%= Icount %>" />
        <input type="hidden" name="hid_tag_id" value="" />
        <table>
            <tr><td><div align="right">栏目</div></td><td><select name="hid_ccid"><option value="">请选择栏目</option></select></td></tr>
            <%= FC_HTML %>
            <tr><td><div align="right">标签</div></td><td><input type="text" name="txt_tag" /></td></tr>
            <tr><td><div align="right">关键字</div></td><td><input type="text" name="txt_seo_keywords" /></td></tr>
            <tr><td><div align="right">描述</div></td><td><input type="text" name="txt_seo_description" /></td></tr>
            <tr><td><div align="right">静态文件名</div></td><td><input type="text" name="txt_fiec_htmlfile" value="<%= BuildPattern %>.html" /></td></tr>
        </table>
        <p><input type="submit" value="添加" /></p>
    </form>
    <script type="text/javascript">
        // The columns whose content table is this extension model (Hd_Get_CustomClass.ashx?totable=).
        get("../col/Hd_Get_CustomClass.ashx?totable=" + encodeURIComponent("dorbefen_FieldCon,<%= temc_extf_id %>"), function (t) {
            var sel = document.getElementsByName("hid_ccid")[0], items = t ? t.split("|") : [], ki = "<%= HttpUtility.JavaScriptStringEncode(Request.QueryString["ki"] ?? "") %>";
            for (var i = 0; i < items.length; i++) {
                var p = items[i].split(","), o = new Option(p[0], p[1]);
                if (o.value == ki) o.selected = true;
                sel.options.add(o);
            }
        });
    </script>
</body>
</html>
