<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.plug.plug_list" %>
<%-- The v2 plug-in list: its code is empty, so the markup reads the registry (~/plug/plug.config) itself. --%>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>插件</title>
</head>
<body>
    <h3>插件</h3>
    <p><a href="add_plug.aspx">添加插件</a></p>
    <asp:XmlDataSource ID="PlugSource" runat="server" DataFile="~/plug/plug.config" XPath="/plug/item" EnableCaching="false" />
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>插件</th><th>配置文件</th></tr>
        <asp:Repeater ID="R1" runat="server" DataSourceID="PlugSource"><ItemTemplate>
        <tr>
            <td><%# HttpUtility.HtmlEncode(XPath("@name")) %></td>
            <td><%# HttpUtility.HtmlEncode(XPath("@config")) %></td>
        </tr>
        </ItemTemplate></asp:Repeater>
    </table>
</body>
</html>
