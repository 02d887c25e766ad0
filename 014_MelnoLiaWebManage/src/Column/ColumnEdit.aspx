<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Column.ColumnEdit" %>
<asp:Content ContentPlaceHolderID="planHead" runat="server">
    <script type="text/javascript" src="column.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="leftContent" runat="server">
    <p><a href="ColumnList.aspx">栏目列表</a></p>
    <p><a href="ColumnCreate.aspx">添加栏目</a></p>
</asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>修改栏目 <%= E_cc_Name %></h3>
    <input type="hidden" name="hid_ccid" value="<%= E_cc_ID %>" />
    <input type="hidden" name="hid_pid" value="<%= E_cc_P_id %>" />
    <input type="hidden" name="txt_cc_Type" value="<%= E_cc_Type %>" />
    <table>
        <tr><td>栏目类型</td><td><%= E_cc_Type %> (-1 顶级, 0 过渡, 1 最终, 2 单页, 3 外部链接), 添加于 <%= E_cc_AddTime %></td></tr>
        <tr><td>栏目名称</td><td><input type="text" name="txt_cc_Name" value="<%= HttpUtility.HtmlAttributeEncode(E_cc_Name) %>" /></td></tr>
        <tr><td>排序</td><td><input type="text" name="txt_cc_Tax" value="<%= E_cc_Tax %>" /></td></tr>
        <tr><td>内容表</td><td><input type="text" name="txt_cc_ConTable" value="<%= E_cc_ConTable %>" />
            数据模板 <select name="sel_temc_extf_id"><option value="0">无</option></select></td></tr>
        <tr><td>栏目模板</td><td><input type="text" name="txt_cc_Template" readonly="readonly" value="<%= E_cc_Template %>" /><input type="hidden" name="hid_txt_cc_Template" value="<%= E_cc_Template_guid %>" />
            <input type="button" value="选择" onclick="pickTemplate('txt_cc_Template', '<%= E_tem_Type %>', 'txt_cc_ConTable')" /></td></tr>
        <tr><td>内容模板</td><td><input type="text" name="txt_cc_Contemplate" readonly="readonly" value="<%= E_cc_Contemplate %>" /><input type="hidden" name="hid_txt_cc_Contemplate" value="<%= E_cc_Contemplate_guid %>" />
            <input type="button" value="选择" onclick="pickTemplate('txt_cc_Contemplate', '', 'txt_cc_ConTable')" /></td></tr>
        <tr><td>录入模板</td><td><input type="text" name="txt_cc_Inputtemplate" readonly="readonly" value="<%= E_cc_Inputtemplate %>" /><input type="hidden" name="hid_txt_cc_Inputtemplate" value="<%= E_cc_Inputtemplate_guid %>" />
            <input type="button" value="选择" onclick="pickTemplate('txt_cc_Inputtemplate', '', 'txt_cc_ConTable')" /></td></tr>
        <tr><td>目录名</td><td><input type="text" name="txt_cc_Dirname" value="<%= E_cc_Dirname %>" /></td></tr>
        <tr><td>HTML文件名</td><td><input type="text" name="txt_cc_HtmlFile" value="<%= E_cc_HtmlFile %>" /></td></tr>
        <tr><td>链接地址</td><td><input type="text" name="txt_cc_Link" value="<%= E_cc_Link %>" /></td></tr>
        <tr><td>显示</td><td><select name="txt_cc_Display"><option value="block">显示</option><option value="none" <%= E_cc_Display == "none" ? "selected=\"selected\"" : "" %>>隐藏</option></select></td></tr>
        <tr><td>绑定域名</td><td><input type="text" name="txt_cc_Domain" value="<%= E_cc_Domain %>" /></td></tr>
        <tr><td>标题</td><td><input type="text" name="txt_cc_Title" value="<%= HttpUtility.HtmlAttributeEncode(E_cc_Title) %>" /></td></tr>
        <tr><td>关键字</td><td><input type="text" name="txt_cc_KeyWords" value="<%= HttpUtility.HtmlAttributeEncode(E_cc_KeyWords) %>" /></td></tr>
        <tr><td>描述</td><td><input type="text" name="txt_cc_Description" value="<%= HttpUtility.HtmlAttributeEncode(E_cc_Description) %>" /></td></tr>
        <tr><td>栏目介绍</td><td><textarea name="txt_cc_Con" cols="60" rows="5"><%= HttpUtility.HtmlEncode(E_cc_Con) %></textarea></td></tr>
        <tr><td>栏目图片</td><td><input type="text" name="txt_cc_Pic" value="<%= E_cc_Pic %>" /></td></tr>
    </table>
    <asp:PlaceHolder ID="phLang" runat="server"></asp:PlaceHolder>
    <p><input type="submit" value="保存" onclick="return postForm(this, 'ColumnEdit.aspx?action=edit', true)" />
        <input type="button" value="删除" onclick="if (confirm('确定删除栏目?')) location.href = 'ColumnEdit.aspx?action=del&cid=<%= E_cc_ID %>';" /></p>
    <script type="text/javascript">loadDataTemplates("sel_temc_extf_id", "<%= DataTid %>");</script>
</asp:Content>
