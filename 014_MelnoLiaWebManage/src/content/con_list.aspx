<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.content.con_list" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>扩展内容</title>
</head>
<body>
    <h3>扩展内容</h3>
    <p><a href="../ext/ext_type.aspx">扩展字段</a></p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>ID</th><th><%= extf_name1 %></th><th><%= extf_name2 %></th><th><%= extf_name3 %></th><th><%= extf_name4 %></th><th>操作</th></tr>
        <asp:Repeater ID="R2" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("fiec_ID") %></td><td><%# CutString(Eval("fiec_Con1").ToString(), 30) %></td><td><%# CutString(Eval("fiec_Con2").ToString(), 30) %></td>
                    <td><%# CutString(Eval("fiec_Con3").ToString(), 30) %></td><td><%# CutString(Eval("fiec_Con4").ToString(), 30) %></td>
                    <td><a href="con_view.aspx?fid=<%# Eval("fiec_ID") %>">查看</a> | <a href="con_edit.aspx?fid=<%# Eval("fiec_ID") %>">修改</a> |
                        <a href="con_edit.aspx?action=del&amp;fid=<%# Eval("fiec_ID") %>&amp;kt=<%= key_table %>&amp;ki=<%= key_id %>" onclick="return confirm('确定删除?')">删除</a></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
</body>
</html>
