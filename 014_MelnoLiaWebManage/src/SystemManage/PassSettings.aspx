<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.SystemManage.PassSettings" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>安全设置</h3>
</asp:Content>
