<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Template.add_tem" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加模板</title>
    <script type="text/javascript" src="tem.js"></script>
</head>
<body>
    <h3>添加模板</h3>
    <p><a href="tem_list.aspx">模板列表</a></p>
    <form method="post" action="up_template.aspx?action=add">
        <table>
            <tr><td>说明</td><td><input type="text" name="txt_tem_acon" /></td></tr>
            <tr><td>模板文件</td><td><input type="text" name="txt_tem_fname" size="60" /> (站点内路径, 如 /Template/xxx/list.html)<br />
                <iframe src="../upload.aspx?p=Template&amp;type=html&amp;id=txt_tem_fname" width="500" height="40" frameborder="0"></iframe></td></tr>
            <tr><td>内容表</td><td><select name="hid_o_table">
                <option value="dorbefen_Article">新闻文章</option><option value="dorbefen_Soft">软件下载</option>
                <option value="dorbefen_PhotoClass">相册图片</option><option value="dorbefen_Video">视频影音</option>
                <option value="dorbefen_Special">专题内容</option><option value="dorbefen_SinglePage">单页内容</option>
                <option value="dorbefen_Content">自定义</option><option value="dorbefen_FieldCon">扩展字段</option></select>
                扩展字段类型 <select name="sel_temc_extf_id"><option value="">无</option></select></td></tr>
            <tr><td>模板类型</td><td><select name="sel_tem_type">
                <option value="-1">首页模板</option><option value="0">栏目模板</option><option value="1">列表模板</option>
                <option value="2">内容模板</option><option value="-2">单页模板</option></select></td></tr>
        </table>
        <p><input type="submit" value="添加" /></p>
    </form>
    <script type="text/javascript">loadExtFields("sel_temc_extf_id", "");</script>
</body>
</html>
