<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Plug.PluginTutorial" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>插件教程</h3>
</asp:Content>
