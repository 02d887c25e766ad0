<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.UI.ManagePagebasic" %>
<%-- The quick-link list: no code-behind came with it, so the page is the v2 base page itself (its sign-in check) and reads the rows through the v2 BLL. --%>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>常用链接</title>
</head>
<body>
    <h3>常用链接</h3>
    <p><a href="add_lore.aspx">添加常用链接</a></p>
    <asp:ObjectDataSource ID="LoreSource" runat="server" TypeName="MelnoLia.BLL.dorbefen_Lore" SelectMethod="GetAllList" />
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>编号</th><th>文字</th><th>链接</th><th>打开方式</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server" DataSourceID="LoreSource"><ItemTemplate>
        <tr>
            <td><%# Eval("lor_ID") %></td>
            <td><a href="<%# HttpUtility.HtmlAttributeEncode(Eval("lor_Url").ToString()) %>" target="<%# Eval("lor_TarGet") %>"><%# HttpUtility.HtmlEncode(Eval("lor_Con")) %></a></td>
            <td><%# HttpUtility.HtmlEncode(Eval("lor_Url")) %></td>
            <td><%# Eval("lor_TarGet") %></td>
            <td><a href="edit_lore.aspx?lid=<%# Eval("lor_ID") %>">编辑</a>
                <a href="edit_lore.aspx?action=del&amp;lid=<%# Eval("lor_ID") %>" onclick="return confirm('确定删除?')">删除</a></td>
        </tr>
        </ItemTemplate></asp:Repeater>
    </table>
</body>
</html>
