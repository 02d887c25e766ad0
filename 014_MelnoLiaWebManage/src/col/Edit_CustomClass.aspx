<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Col.Edit_CustomClass" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改栏目</title>
    <script type="text/javascript" src="col.js"></script>
</head>
<body>
    <h3>修改栏目 <%= HttpUtility.HtmlEncode(E_cc_Name) %></h3>
    <p><a href="CustomClass.aspx">栏目列表</a> | <a href="Add_CustomClass1.aspx">添加栏目</a></p>
    <form method="post" action="Edit_CustomClass.aspx?action=edit">
    <input type="hidden" name="hid_ccid" value="<%= E_cc_ID %>" />
    <input type="hidden" name="hid_pid" value="<%= E_cc_P_id %>" />
    <input type="hidden" name="txt_cc_Type" value="<%= E_cc_Type %>" />
    <input type="hidden" name="txt_cc_AddTime" value="<%= E_cc_AddTime %>" />
    <table>
        <tr><td>栏目类型</td><td><%= E_cc_Type %> (-1 顶级, 0 过渡, 1 最终, 2 单页, 3 外部链接), 添加于 <%= E_cc_AddTime %></td></tr>
        <tr><td>栏目名称</td><td><input type="text" name="txt_cc_Name" value="<%= HttpUtility.HtmlAttributeEncode(E_cc_Name) %>" /></td></tr>
        <tr><td>排序</td><td><input type="text" name="txt_cc_Tax" value="<%= E_cc_Tax %>" /></td></tr>
        <tr><td>内容表</td><td><input type="text" name="txt_cc_ConTable" value="<%= E_cc_ConTable %>" /></td></tr>
        <tr><td>栏目模板</td><td><input type="text" name="txt_cc_Template" value="<%= HttpUtility.HtmlAttributeEncode(E_cc_Template) %>" />
            <input type="button" value="选择" onclick="pickTemplate('txt_cc_Template', '<%= E_tem_Type %>', 'txt_cc_ConTable')" /></td></tr>
        <tr><td>内容模板</td><td><input type="text" name="txt_cc_Contemplate" value="<%= HttpUtility.HtmlAttributeEncode(E_cc_Contemplate) %>" />
            <input type="button" value="选择" onclick="pickTemplate('txt_cc_Contemplate', '2', 'txt_cc_ConTable')" /></td></tr>
        <tr><td>目录名</td><td><input type="text" name="txt_cc_Dirname" value="<%= E_cc_Dirname %>" /></td></tr>
        <tr><td>HTML文件名</td><td><input type="text" name="txt_cc_HtmlFile" value="<%= E_cc_HtmlFile %>" /></td></tr>
        <tr><td>链接地址</td><td><input type="text" name="txt_cc_Link" value="<%= HttpUtility.HtmlAttributeEncode(E_cc_Link) %>" /></td></tr>
        <tr><td>显示</td><td><select name="txt_cc_Display"><option value="block">显示</option><option value="none" <%= E_cc_Display == "none" ? "selected=\"selected\"" : "" %>>隐藏</option></select></td></tr>
        <tr><td>绑定域名</td><td><input type="text" name="txt_cc_Domain" value="<%= HttpUtility.HtmlAttributeEncode(E_cc_Domain) %>" /></td></tr>
        <tr><td>标题</td><td><input type="text" name="txt_cc_Title" value="<%= HttpUtility.HtmlAttributeEncode(E_cc_Title) %>" /></td></tr>
        <tr><td>关键字</td><td><input type="text" name="txt_cc_KeyWords" value="<%= HttpUtility.HtmlAttributeEncode(E_cc_KeyWords) %>" /></td></tr>
        <tr><td>描述</td><td><input type="text" name="txt_cc_Description" value="<%= HttpUtility.HtmlAttributeEncode(E_cc_Description) %>" /></td></tr>
        <tr><td>栏目介绍</td><td><textarea name="txt_cc_Con" cols="60" rows="5"><%= HttpUtility.HtmlEncode(E_cc_Con) %></textarea></td></tr>
        <tr><td>栏目图片</td><td><input type="text" name="cc_Pic" value="<%= HttpUtility.HtmlAttributeEncode(E_cc_Pic) %>" /></td></tr>
    </table>
    <asp:PlaceHolder ID="phLang" runat="server"></asp:PlaceHolder>
    <p><input type="submit" value="保存" />
        <input type="button" value="删除" onclick="if (confirm('确定删除栏目?')) location.href = 'Edit_CustomClass.aspx?action=del&cid=<%= E_cc_ID %>';" /></p>
    </form>
</body>
</html>
