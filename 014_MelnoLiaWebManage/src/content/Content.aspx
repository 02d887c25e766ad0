<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Content.ContentType" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>内容类型</title>
</head>
<body>
    <p><a href="ContentType_Add.aspx">添加内容类型</a></p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>ID</th><th>类型名称</th><th>添加时间</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("TypeId") %></td>
                    <td><%# Server.HtmlEncode(Eval("TypeName").ToString()) %></td>
                    <td><%# Eval("AddTime") %></td>
                    <td><a href="Content_Add.aspx?typeid=<%# Eval("TypeId") %>">添加内容</a>
                        <a href="ContentType_Edit.aspx?typeid=<%# Eval("TypeId") %>">编辑</a>
                        <a href="ViewCallTemplate.aspx?typeid=<%# Eval("TypeId") %>" target="_blank">模板调用</a>
                        <a href="ContentType_Edit.aspx?action=del&typeid=<%# Eval("TypeId") %>" onclick="return confirm('删除类型及其内容?')">删除</a></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <%= pagehtml %>
</body>
</html>
