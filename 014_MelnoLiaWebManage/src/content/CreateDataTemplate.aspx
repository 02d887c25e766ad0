<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Content.CreateDataTemplate" %>
<asp:Content ContentPlaceHolderID="planHead" runat="server"><script type="text/javascript" src="CustomContent.js"></script></asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>添加模型</h3>
    <p>模型名称 <input type="text" name="TemplateName" /></p>
    <p>排序 <input type="text" name="Sort" value="<%= Sort %>" /></p>
    <p><input type="button" value="创建" onclick="plainPost('CreateDataTemplate.aspx?action=add')" /> <a href="CustomContentList.aspx">返回</a></p>
</asp:Content>
