<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.AppStore.PostRequirements" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>发布需求</h3>
</asp:Content>
