<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Column.ColumnCreate" %>
<asp:Content ContentPlaceHolderID="planHead" runat="server">
    <script type="text/javascript" src="column.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="leftContent" runat="server">
    <p><a href="ColumnList.aspx">栏目列表</a></p>
</asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>添加栏目</h3>
    <table id="colForm">
        <tr><td>栏目类型</td><td><select name="hid_cc_type" onchange="showType(this.value)">
            <option value="-1">顶级栏目</option><option value="0">过渡栏目</option><option value="1">最终栏目(列表)</option>
            <option value="2">单页栏目</option><option value="3">外部链接</option></select></td></tr>
        <tr><td>上级栏目</td><td><select name="hi_p_id"><option value="0">无(顶级)</option></select></td></tr>
        <tr><td>栏目名称</td><td><input type="text" name="txt_cc_Name" /></td></tr>
        <tr><td>排序</td><td><input type="text" name="txt_cc_Tax" value="0" /></td></tr>
        <tr data-types="-1,0,1"><td>内容类型</td><td><select name="hid_o_table">
            <option value="dorbefen_Article">新闻文章</option><option value="dorbefen_SinglePage">单页内容</option><option value="dorbefen_Content">自定义</option></select>
            数据模板 <select name="sel_temc_extf_id"><option value="0">无</option></select></td></tr>
        <tr data-types="-1"><td>首页模板</td><td><input type="text" name="t_tem_index" readonly="readonly" /><input type="hidden" name="hid_t_tem_index" />
            <input type="button" value="选择" onclick="pickTemplate('t_tem_index', '', 'hid_o_table')" /></td></tr>
        <tr data-types="0"><td>栏目列表模板</td><td><input type="text" name="t_tem_class_list" readonly="readonly" /><input type="hidden" name="hid_t_tem_class_list" />
            <input type="button" value="选择" onclick="pickTemplate('t_tem_class_list', '0', 'hid_o_table')" /></td></tr>
        <tr data-types="1"><td>列表模板</td><td><input type="text" name="t_tem_list" readonly="readonly" /><input type="hidden" name="hid_t_tem_list" />
            <input type="button" value="选择" onclick="pickTemplate('t_tem_list', '1', 'hid_o_table')" /></td></tr>
        <tr data-types="0,1"><td>内容模板</td><td><input type="text" name="t_tem_con" readonly="readonly" /><input type="hidden" name="hid_t_tem_con" />
            <input type="button" value="选择" onclick="pickTemplate('t_tem_con', '', 'hid_o_table')" /></td></tr>
        <tr data-types="0,1"><td>录入模板</td><td><input type="text" name="t_tem_input" readonly="readonly" /><input type="hidden" name="hid_t_tem_input" />
            <input type="button" value="选择" onclick="pickTemplate('t_tem_input', '', 'hid_o_table')" /></td></tr>
        <tr data-types="2"><td>单页模板</td><td><input type="text" name="t_tem_dy" readonly="readonly" /><input type="hidden" name="hid_t_tem_dy" />
            <input type="button" value="选择" onclick="pickTemplate('t_tem_dy', '2', 'dorbefen_SinglePage')" /></td></tr>
        <tr data-types="-1,0,1"><td>目录名</td><td><input type="text" name="txt_cc_Dirname" /></td></tr>
        <tr data-types="-1,0,1,2"><td>HTML文件名</td><td><input type="text" name="txt_cc_HtmlFile" value="index.html" /></td></tr>
        <tr data-types="3"><td>链接地址</td><td><input type="text" name="txt_cc_Link" value="http://" /></td></tr>
        <tr><td>显示</td><td><select name="sel_cc_Display"><option value="block">显示</option><option value="none">隐藏</option></select></td></tr>
        <tr><td>绑定域名</td><td><input type="text" name="txt_cc_Domain" /></td></tr>
        <tr><td>标题</td><td><input type="text" name="txt_cc_Title" /></td></tr>
        <tr><td>关键字</td><td><input type="text" name="txt_cc_KeyWords" /></td></tr>
        <tr><td>描述</td><td><input type="text" name="txt_cc_Description" /></td></tr>
        <tr><td>栏目介绍</td><td><textarea name="txt_cc_Con" cols="60" rows="5"></textarea></td></tr>
        <tr><td>栏目图片</td><td><input type="file" name="txt_cc_Pic" /></td></tr>
    </table>
    <asp:PlaceHolder ID="phLang" runat="server"></asp:PlaceHolder>
    <p><input type="submit" value="发布" onclick="return postForm(this, 'ColumnCreate.aspx?action=add', false)" /></p>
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
        loadDataTemplates("sel_temc_extf_id", "0");
    </script>
</asp:Content>
