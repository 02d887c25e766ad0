<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.AppStore.StoreHomePage" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>应用商店</h3>
    <p>本站域名: <%= dname %></p>
</asp:Content>
