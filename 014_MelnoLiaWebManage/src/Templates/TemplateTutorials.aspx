<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Templates.TemplateTutorials" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>模板教程</h3>
</asp:Content>
