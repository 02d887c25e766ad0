<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Templates.DataList" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <p><a href="TemplatesList.aspx">模板列表</a> | <a href="AddData.aspx?id=<%= tid %>">添加模板文件</a> | <a href="TemplatesFileList.aspx?id=<%= tid %>">文件管理</a></p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>ID</th><th>作用名</th><th>说明</th><th>文件</th><th>内容表</th><th>类型</th><th>内容模型</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("ID") %></td>
                    <td><%# HttpUtility.HtmlEncode(Eval("Acon", "{0}")) %></td>
                    <td><%# HttpUtility.HtmlEncode(Eval("Con", "{0}")) %></td>
                    <td><%# HttpUtility.HtmlEncode(Eval("FilePath", "{0}")) %></td>
                    <td><%# Eval("ConTable") %></td>
                    <td><%# Eval("TYPE") %></td>
                    <td><%# GetDataTemplate(Eval("DataTid", "{0}")) %></td>
                    <td>
                        <a href="EditData.aspx?id=<%# Eval("ID") %>&amp;tid=<%= tid %>">编辑</a>
                        | <a href="EditData.aspx?action=del&amp;id=<%# Eval("ID") %>&amp;tid=<%= tid %>" onclick="return confirm('确定删除?')">删除</a>
                    </td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
</asp:Content>
