<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Templates.TemplatesFileList" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <p><a href="TemplatesList.aspx">模板列表</a> | <a href="DataList.aspx?id=<%= HttpUtility.UrlEncode(tid) %>">模板文件</a></p>
    <iframe src="../WebExplorer/Index.aspx?action=template&amp;id=<%= HttpUtility.UrlEncode(tid) %>" style="width: 100%; height: 600px; border: 1px solid #ccc"></iframe>
</asp:Content>
