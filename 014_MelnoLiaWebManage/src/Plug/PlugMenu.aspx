<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Plug.PlugMenu" %>
<asp:Content ContentPlaceHolderID="leftContent" runat="server">
    <p><a href="PlugList.aspx">插件列表</a><br /><a href="PlugAdd.aspx?plugid=<%= plugid %>&amp;plugguid=<%= plugguid %>">添加菜单</a><br /><a href="PlugAdmin.aspx?id=<%= plugid %>" target="_blank">插件后台</a></p>
</asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <p>插件 <b><%= plug == null ? "" : plug.PlugName %></b> 的菜单:</p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>菜单</th><th></th><th></th></tr>
        <tbody id="tbody_cell" runat="server"></tbody>
    </table>
</asp:Content>
