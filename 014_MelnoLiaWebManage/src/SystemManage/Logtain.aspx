<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.SystemManage.Logtain" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title><%= logtype %></title>
</head>
<body>
    <h3><%= logtype %></h3>
    <form method="post" action="Logtain.aspx?action=delall&amp;type=1" onsubmit="this.action='Logtain.aspx?action=delall&type='+this.type.value;return confirm('确定删除?');">
        <input type="hidden" name="action" value="delall" />
        <select name="type">
            <option value="1">登录日志</option>
            <option value="2">错误日志</option>
            <option value="3">其他日志</option>
            <option value="0">全部日志</option>
        </select>
        <input type="submit" value="删除" />
    </form>
    <form id="form1" runat="server">
        <asp:Button ID="Button1" runat="server" Text="登录日志" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="错误日志" OnClick="Button2_Click" />
        <asp:Button ID="Button3" runat="server" Text="日志维护" OnClick="Button3_Click" />
    </form>
</body>
</html>
