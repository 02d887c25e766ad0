<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Col.Add_CustomClass1" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加栏目</title>
    <script type="text/javascript" src="col.js"></script>
</head>
<body>
    <h3>添加栏目</h3>
    <p><a href="CustomClass.aspx">栏目列表</a></p>
    <form method="post" action="Add_CustomClass1.aspx?action=add">
    <table id="colForm">
        <tr><td>栏目类型</td><td><select name="hid_cc_type" onchange="showType(this.value)">
            <option value="-1">顶级栏目</option><option value="0">过渡栏目</option><option value="1">最终栏目(列表)</option>
            <option value="2">单页栏目</option><option value="3">外部链接</option></select></td></tr>
        <tr><td>上级栏目</td><td><select name="hi_p_id"><option value="0">无(顶级)</option></select></td></tr>
        <tr><td>栏目名称</td><td><input type="text" name="txt_cc_Name" /></td></tr>
        <tr><td>排序</td><td><input type="text" name="txt_cc_Tax" value="0" /></td></tr>
        <tr data-types="-1,0,1"><td>内容类型</td><td><select name="hid_o_table">
            <option value="dorbefen_Article">新闻文章</option><option value="dorbefen_Soft">软件下载</option>
            <option value="dorbefen_PhotoClass">相册图片</option><option value="dorbefen_Video">视频影音</option>
            <option value="dorbefen_Special">专题内容</option><option value="dorbefen_Content">自定义</option></select></td></tr>
        <tr data-types="-1"><td>首页模板</td><td><input type="text" name="t_tem_index" />
            <input type="button" value="选择" onclick="pickTemplate('t_tem_index', '-1', 'hid_o_table')" /></td></tr>
        <tr data-types="0"><td>栏目模板</td><td><input type="text" name="t_tem_class_list" />
            <input type="button" value="选择" onclick="pickTemplate('t_tem_class_list', '0', 'hid_o_table')" /></td></tr>
        <tr data-types="1"><td>列表模板</td><td><input type="text" name="t_tem_list" />
            <input type="button" value="选择" onclick="pickTemplate('t_tem_list', '1', 'hid_o_table')" /></td></tr>
        <tr data-types="0,1"><td>内容模板</td><td><input type="text" name="t_tem_con" />
            <input type="button" value="选择" onclick="pickTemplate('t_tem_con', '2', 'hid_o_table')" /></td></tr>
        <tr data-types="2"><td>单页模板</td><td><input type="text" name="t_tem_dy" />
            <input type="button" value="选择" onclick="pickTemplate('t_tem_dy', '-2', 'dorbefen_SinglePage')" /></td></tr>
        <tr data-types="-1,0,1,2"><td>目录名</td><td><input type="text" name="txt_cc_Dirname" /></td></tr>
        <tr data-types="-1,0,1,2"><td>HTML文件名</td><td><input type="text" name="txt_cc_HtmlFile" value="index.html" /></td></tr>
        <tr data-types="3"><td>链接地址</td><td><input type="text" name="txt_cc_Link" value="http://" /></td></tr>
        <tr><td>显示</td><td><select name="sel_cc_Display"><option value="block">显示</option><option value="none">隐藏</option></select></td></tr>
        <tr><td>绑定域名</td><td><input type="text" name="txt_cc_Domain" /></td></tr>
        <tr><td>标题</td><td><input type="text" name="txt_cc_Title" /></td></tr>
        <tr><td>关键字</td><td><input type="text" name="txt_cc_KeyWords" /></td></tr>
        <tr><td>描述</td><td><input type="text" name="txt_cc_Description" /></td></tr>
        <tr><td>栏目介绍</td><td><textarea name="txt_cc_Con" cols="60" rows="5"></textarea></td></tr>
        <tr><td>栏目图片</td><td><input type="text" name="txt_cc_Pic" /></td></tr>
    </table>
    <asp:PlaceHolder ID="phLang" runat="server"></asp:PlaceHolder>
    <p><input type="submit" value="发布" /></p>
    </form>
    <script type="text/javascript">
        // Shows the rows of the chosen column type only (a row without data-types belongs to every type).
        function showType(t) {
            var rows = document.getElementById("colForm").rows;
            for (var i = 0; i < rows.length; i++) {
                var ts = rows[i].getAttribute("data-types");
                rows[i].style.display = !ts || ("," + ts + ",").indexOf("," + t + ",") >= 0 ? "" : "none";
            }
        }
        showType(document.getElementsByName("hid_cc_type")[0].value);
        loadColumns("hi_p_id", "0");
        loadExtFields("hid_o_table", "");
    </script>
</body>
</html>
