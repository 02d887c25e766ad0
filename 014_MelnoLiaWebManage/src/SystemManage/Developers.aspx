<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.SystemManage.Developers" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>开发者</h3>
</asp:Content>
