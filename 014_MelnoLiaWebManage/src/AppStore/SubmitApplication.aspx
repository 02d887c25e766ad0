<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.AppStore.SubmitApplication" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>提交应用</h3>
</asp:Content>
