<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Content.CustomContentList" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>自定义模型 <a href="CreateDataTemplate.aspx">添加模型</a></h3>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>模型id</th><th>模型名称</th><th>排序</th><th>添加时间</th><th>操作</th></tr>
        <asp:Repeater ID="repList" runat="server"><ItemTemplate>
        <tr>
            <td><%# Eval("TemplateId") %></td>
            <td><%# HttpUtility.HtmlEncode(Eval("TemplateName")) %></td>
            <td><%# Eval("Sort") %></td>
            <td><%# Eval("AddTime") %></td>
            <td><a href="SetUsual.aspx?dtid=<%# Eval("TemplateId") %>">字段</a>
                <a href="ContentList.aspx?dtid=<%# Eval("TemplateId") %>">内容</a>
                <a href="CreateContent.aspx?dtid=<%# Eval("TemplateId") %>">添加内容</a>
                <a href="EditDataTemplate.aspx?dtid=<%# Eval("Id") %>">编辑</a>
                <a href="EditDataTemplate.aspx?action=del&amp;id=<%# Eval("Id") %>" onclick="return confirm('确定删除模型?')">删除</a></td>
        </tr>
        </ItemTemplate></asp:Repeater>
    </table>
</asp:Content>
