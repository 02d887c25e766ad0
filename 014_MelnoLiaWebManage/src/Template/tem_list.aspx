<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.template.tem_list" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>模板管理</title>
</head>
<body>
    <h3>模板管理</h3>
    <p><a href="add_tem.aspx">添加模板</a></p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>ID</th><th>说明</th><th>文件</th><th>内容表</th><th>类型</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("tem_ID") %></td><td><%# HttpUtility.HtmlEncode(Eval("tem_Acon").ToString()) %></td><td><%# Eval("tem_FilePath") %></td>
                    <td><%# Eval("tem_ConTable") %></td><td><%# Eval("tem_Type") %></td>
                    <td><a href="tem_edit.aspx?tid=<%# Eval("tem_ID") %>">修改</a> | <a href="TemplateHtmlEdit.aspx?tid=<%# Eval("tem_ID") %>">编辑HTML</a> |
                        <a href="ViewTemplate.aspx?tid=<%# Eval("tem_ID") %>" target="_blank">预览</a> | <a href="TemLanguageList.aspx?temid=<%# Eval("tem_ID") %>">语言</a> |
                        <a href="tem_edit.aspx?action=del&amp;tid=<%# Eval("tem_ID") %>" onclick="return confirm('删除模板记录及其文件?')">删除</a></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
</body>
</html>
