<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.AppStore.VIPSupportChannel" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>VIP通道</h3>
</asp:Content>
