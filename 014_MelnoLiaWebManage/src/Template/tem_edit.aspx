<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.template.tem_edit" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改模板</title>
    <script type="text/javascript" src="tem.js"></script>
</head>
<body>
    <h3>修改模板</h3>
    <p><a href="tem_list.aspx">模板列表</a></p>
    <form method="post" action="tem_edit.aspx?action=edit">
        <input type="hidden" name="hid_tem_id" value="<%= E_tem_id %>" />
        <table>
            <tr><td>说明</td><td><input type="text" name="txt_tem_acon" value="<%= HttpUtility.HtmlAttributeEncode(E_tem_acon) %>" /></td></tr>
            <tr><td>模板文件</td><td><input type="text" name="txt_tem_FilePath" size="60" value="<%= HttpUtility.HtmlAttributeEncode(E_tem_FilePath) %>" /><br />
                <iframe src="../upload.aspx?p=Template&amp;type=html&amp;id=txt_tem_FilePath" width="500" height="40" frameborder="0"></iframe></td></tr>
            <tr><td>内容表</td><td><select name="hid_o_table">
                <option value="dorbefen_Article">新闻文章</option><option value="dorbefen_Soft">软件下载</option>
                <option value="dorbefen_PhotoClass">相册图片</option><option value="dorbefen_Video">视频影音</option>
                <option value="dorbefen_Special">专题内容</option><option value="dorbefen_SinglePage">单页内容</option>
                <option value="dorbefen_Content">自定义</option><option value="dorbefen_FieldCon">扩展字段</option></select>
                扩展字段类型 <select name="sel_temc_extf_id"><option value="0">无</option></select></td></tr>
            <tr><td>模板类型</td><td><select name="sel_tem_type">
                <option value="-1">首页模板</option><option value="0">栏目模板</option><option value="1">列表模板</option>
                <option value="2">内容模板</option><option value="-2">单页模板</option></select></td></tr>
        </table>
        <p><input type="submit" value="保存" /></p>
    </form>
    <script type="text/javascript">
        // The stored content table is "table" or "table,extension model".
        var conTable = "<%= HttpUtility.JavaScriptStringEncode(E_tem_ConTable ?? "") %>".split(",");
        selectValue("hid_o_table", conTable[0]);
        selectValue("sel_tem_type", "<%= E_tem_type %>");
        loadExtFields("sel_temc_extf_id", conTable[1] || "0");
    </script>
</body>
</html>
