<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Plug.Debugging" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <p>插件没有设置起始页,请在<a href="DesignPlug.aspx?plugid=<%= plugid %>">设计插件</a>中填写。</p>
</asp:Content>
