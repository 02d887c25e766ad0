<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.system.log.log_list" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>系统日志 <%= logtype %></title>
</head>
<body>
    <h3>系统日志 <%= logtype %></h3>
    <p><a href="log_list.aspx?type=1">登录日志</a> <a href="log_list.aspx?type=2">错误日志</a> <a href="log_tain.aspx">日志维护</a></p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>编号</th><th>用户</th><th>IP</th><th>地址</th><th>内容</th><th>时间</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server"><ItemTemplate>
        <tr>
            <td><%# Eval("sys_Log_ID") %></td>
            <td><%# HttpUtility.HtmlEncode(Eval("sys_Log_Username")) %></td>
            <td><%# Eval("sys_Log_Cli_Ip") %></td>
            <td><%# HttpUtility.HtmlEncode(Eval("sys_Log_Url")) %></td>
            <td><%# HttpUtility.HtmlEncode(MelnoLia.Utility.xytools.CutString(Eval("sys_Log_Logcon").ToString(), 60)) %></td>
            <td><%# Eval("sys_Log_Addtime") %></td>
            <td><a href="log_view.aspx?lid=<%# Eval("sys_Log_ID") %>">查看</a>
                <a href="log_edit.aspx?action=del&amp;lid=<%# Eval("sys_Log_ID") %>&amp;type=<%# typeNum %>" onclick="return confirm('确定删除?')">删除</a></td>
        </tr>
        </ItemTemplate></asp:Repeater>
    </table>
</body>
</html>
