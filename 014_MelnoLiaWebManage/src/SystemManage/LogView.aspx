<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.SystemManage.LogView" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>查看日志</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate>
                <table border="1" cellpadding="4" cellspacing="0">
                    <tr><td>编号</td><td><%# Eval("sys_Log_ID") %></td></tr>
                    <tr><td>类型</td><td><%# Eval("sys_Log_Type") %></td></tr>
                    <tr><td>用户</td><td><%# Server.HtmlEncode(Eval("sys_Log_Username").ToString()) %></td></tr>
                    <tr><td>客户端</td><td><%# Server.HtmlEncode(Eval("sys_Log_Cli_Name").ToString()) %></td></tr>
                    <tr><td>IP</td><td><%# Eval("sys_Log_Cli_Ip") %></td></tr>
                    <tr><td>地址</td><td><%# Server.HtmlEncode(Eval("sys_Log_Url").ToString()) %></td></tr>
                    <tr><td>内容</td><td><pre><%# Server.HtmlEncode(Eval("sys_Log_Logcon").ToString()) %></pre></td></tr>
                    <tr><td>时间</td><td><%# Eval("sys_Log_Addtime") %></td></tr>
                </table>
            </ItemTemplate>
        </asp:Repeater>
        <p>
            <asp:Button ID="Button1" runat="server" Text="登录日志" OnClick="Button1_Click" />
            <asp:Button ID="Button2" runat="server" Text="错误日志" OnClick="Button2_Click" />
            <asp:Button ID="Button3" runat="server" Text="日志维护" OnClick="Button3_Click" />
        </p>
    </form>
</body>
</html>
