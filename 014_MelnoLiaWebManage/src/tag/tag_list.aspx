<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.tag.tag_list" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>标签</title>
</head>
<body>
    <h3>标签</h3>
    <form method="post" action="add_tag.aspx?action=add">
        <p>新标签: <input type="text" name="txt_tag_name" /> <input type="submit" value="添加" /></p>
    </form>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>编号</th><th>标签</th><th>添加时间</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server"><ItemTemplate>
        <tr>
            <td><%# Eval("tag_ID") %></td>
            <td><%# HttpUtility.HtmlEncode(Eval("tag_Name")) %></td>
            <td><%# Eval("tag_AddTime") %></td>
            <td><a href="tag_edit.aspx?tid=<%# Eval("tag_ID") %>">编辑</a>
                <a href="tag_edit.aspx?action=del&amp;tid=<%# Eval("tag_ID") %>" onclick="return confirm('确定删除?')">删除</a></td>
        </tr>
        </ItemTemplate></asp:Repeater>
    </table>
</body>
</html>
