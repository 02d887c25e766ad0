<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.friend.fri_list" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>友情链接</title>
</head>
<body>
    <h3>友情链接</h3>
    <p><a href="fri_add.aspx">添加友情链接</a></p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>编号</th><th>网站名称</th><th>网址</th><th>图片</th><th>有效</th><th>排序</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server"><ItemTemplate>
        <tr>
            <td><%# Eval("fri_ID") %></td>
            <td><%# HttpUtility.HtmlEncode(Eval("fri_SiteName")) %></td>
            <td><%# HttpUtility.HtmlEncode(Eval("fri_Url")) %></td>
            <td><%# HttpUtility.HtmlEncode(Eval("fri_Images")) %></td>
            <td><%# Eval("fri_UnLock").ToString() == "1" ? "是" : "否" %></td>
            <td><%# Eval("fri_Sort") %></td>
            <td><a href="fri_edit.aspx?fid=<%# Eval("fri_ID") %>">编辑</a>
                <a href="fri_edit.aspx?action=del&amp;fid=<%# Eval("fri_ID") %>" onclick="return confirm('确定删除?')">删除</a></td>
        </tr>
        </ItemTemplate></asp:Repeater>
    </table>
</body>
</html>
