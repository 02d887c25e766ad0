<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.system.log.log_view" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>查看日志</title>
</head>
<body>
    <h3>查看日志</h3>
    <asp:Repeater ID="R1" runat="server"><ItemTemplate>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><td>编号</td><td><%# Eval("sys_Log_ID") %></td></tr>
        <tr><td>类型</td><td><%# Eval("sys_Log_Type") %></td></tr>
        <tr><td>用户</td><td><%# HttpUtility.HtmlEncode(Eval("sys_Log_Username")) %></td></tr>
        <tr><td>客户端</td><td><%# HttpUtility.HtmlEncode(Eval("sys_Log_Cli_Name")) %></td></tr>
        <tr><td>IP</td><td><%# Eval("sys_Log_Cli_Ip") %></td></tr>
        <tr><td>地址</td><td><%# HttpUtility.HtmlEncode(Eval("sys_Log_Url")) %></td></tr>
        <tr><td>内容</td><td><pre><%# HttpUtility.HtmlEncode(Eval("sys_Log_Logcon")) %></pre></td></tr>
        <tr><td>时间</td><td><%# Eval("sys_Log_Addtime") %></td></tr>
    </table>
    <p><a href="log_list.aspx?type=<%# Eval("sys_Log_Type") %>">返回列表</a>
        <a href="log_edit.aspx?action=del&amp;lid=<%# Eval("sys_Log_ID") %>&amp;type=<%# Eval("sys_Log_Type") %>" onclick="return confirm('确定删除?')">删除</a></p>
    </ItemTemplate></asp:Repeater>
</body>
</html>
