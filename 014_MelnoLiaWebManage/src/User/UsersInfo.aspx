<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.user.UsersInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>会员</title>
</head>
<body>
    <h3>会员</h3>
    <form method="get" action="UsersInfo.aspx">
        <input type="hidden" name="action" value="search" />
        <input type="hidden" name="fitime" value="1" />
        <input type="hidden" name="time_name" value="ui_AddTime" />
        <p>注册时间: <input type="text" name="txt_start_time" size="10" /> 至 <input type="text" name="txt_end_time" size="10" />
            <input type="submit" value="搜索" /></p>
    </form>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>编号</th><th>用户名</th><th>昵称</th><th>真实姓名</th><th>邮箱</th><th>注册时间</th></tr>
        <asp:Repeater ID="R1" runat="server"><ItemTemplate>
        <tr>
            <td><%# Eval("ui_ID") %></td>
            <td><%# HttpUtility.HtmlEncode(Eval("ui_Name")) %></td>
            <td><%# HttpUtility.HtmlEncode(Eval("ui_NickName")) %></td>
            <td><%# HttpUtility.HtmlEncode(Eval("ui_TrueName")) %></td>
            <td><%# HttpUtility.HtmlEncode(Eval("ui_Email")) %></td>
            <td><%# Eval("ui_AddTime") %></td>
        </tr>
        </ItemTemplate></asp:Repeater>
    </table>
    <p>共 <%= item_zs %> 个会员</p>
    <%= pagehtml %>
</body>
</html>
