<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.User.AdministratorAdd" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <p><a href="AdministratorCreat.aspx">返回添加管理员</a> <a href="AdministratorList.aspx">管理员列表</a></p>
</asp:Content>
