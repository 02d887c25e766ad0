<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.ext.ext_type" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>扩展字段</title>
</head>
<body>
    <h3>扩展字段</h3>
    <p><a href="add_ext.aspx">添加扩展字段</a> | <a href="../FromInit/froi_list.aspx">表单元素</a></p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>ID</th><th>类型名称</th><th>添加时间</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("extf_ID") %></td><td><%# Eval("extf_Type_Name") %></td><td><%# Eval("extf_AddTime") %></td>
                    <td><a href="extcon_list.aspx?eid=<%# Eval("extf_ID") %>">内容</a> | <a href="../content/add_FieldCon.aspx?eid=<%# Eval("extf_ID") %>">添加内容</a> |
                        <a href="templateid.aspx?eid=<%# Eval("extf_ID") %>">模板代码</a> | <a href="edit_ext.aspx?eid=<%# Eval("extf_ID") %>">修改</a> |
                        <a href="del_ext.aspx?action=del&amp;eid=<%# Eval("extf_ID") %>" onclick="return confirm('删除此类型及其全部内容?')">删除</a></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
</body>
</html>
