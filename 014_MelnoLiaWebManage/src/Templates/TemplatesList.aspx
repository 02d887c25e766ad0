<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Templates.TemplatesList" %>
<asp:Content ContentPlaceHolderID="planHead" runat="server">
    <script type="text/javascript" src="templates.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <p><a href="Create.aspx">新建模板</a> | <a href="TemplateInstallation.aspx">安装模板</a></p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>ID</th><th>名称</th><th>作者</th><th>标识</th><th>状态</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("ID") %></td>
                    <td><a href="Info.aspx?id=<%# Eval("ID") %>"><%# HttpUtility.HtmlEncode(Eval("Name", "{0}")) %></a></td>
                    <td><%# HttpUtility.HtmlEncode(Eval("Author", "{0}")) %></td>
                    <td><%# Eval("Guid") %></td>
                    <td><%# Eval("IsUse", "{0}") == "1" ? "<b>使用中</b>" : "未使用" %></td>
                    <td>
                        <a href="javascript:templateAction('action=settemplate&id=<%# Eval("ID") %>')">启用</a>
                        | <a href="DataList.aspx?id=<%# Eval("ID") %>">模板文件</a>
                        | <a href="TemplatesFileList.aspx?id=<%# Eval("ID") %>">文件管理</a>
                        | <a href="/View/Template.aspx?id=<%# Eval("ID") %>" target="_blank">预览</a>
                        | <a href="javascript:templateAction('action=xiezaitemplate&id=<%# Eval("ID") %>', '确定卸载此模板? 其模板记录和文件都将删除')">卸载</a>
                    </td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
</asp:Content>
