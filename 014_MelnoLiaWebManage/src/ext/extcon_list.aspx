<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.ext.extcon_list" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>扩展内容</title>
</head>
<body>
    <h3><%= HttpUtility.HtmlEncode(extf_type_name) %> 的内容</h3>
    <p><a href="ext_type.aspx">扩展字段列表</a> |
        <a href="../content/add_FieldCon.aspx?eid=<%= extf_type_id %>&amp;ki=<%= HttpUtility.UrlEncode(Request.QueryString["cid"] ?? "") %>">添加内容</a></p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>ID</th><th><%= extf_name1 %></th><th><%= extf_name2 %></th><th><%= extf_name3 %></th><th>标签</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("fiec_ID") %></td><td><%# HttpUtility.HtmlEncode(Eval("fiec_Con1").ToString()) %></td>
                    <td><%# HttpUtility.HtmlEncode(Eval("fiec_Con2").ToString()) %></td><td><%# HttpUtility.HtmlEncode(Eval("fiec_Con3").ToString()) %></td>
                    <td><%# HttpUtility.HtmlEncode(Eval("fiec_Tags").ToString()) %></td>
                    <td><a href="../content/con_view.aspx?fid=<%# Eval("fiec_ID") %>">查看</a> |
                        <a href="../content/con_edit.aspx?fid=<%# Eval("fiec_ID") %>&amp;eid=<%= extf_type_id %>">修改</a> |
                        <a href="../content/con_build.aspx?action=build&amp;fid=<%# Eval("fiec_ID") %>">生成</a> |
                        <a href="../content/con_edit.aspx?action=del&amp;fid=<%# Eval("fiec_ID") %>&amp;eid=<%= extf_type_id %>" onclick="return confirm('确定删除?')">删除</a></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
</body>
</html>
