<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Content.EditDataTemplate" %>
<asp:Content ContentPlaceHolderID="planHead" runat="server"><script type="text/javascript" src="CustomContent.js"></script></asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>编辑模型</h3>
    <input type="hidden" name="dtid" value="<%= dtid %>" />
    <input type="hidden" name="addtime" value="<%: addtime %>" />
    <p>模型名称 <input type="text" name="TemplateName" value="<%: TemplateName %>" /></p>
    <p>排序 <input type="text" name="Sort" value="<%= Sort %>" /></p>
    <p><input type="button" value="保存" onclick="plainPost('EditDataTemplate.aspx?action=edit&dtid=<%= dtid %>')" /> <a href="CustomContentList.aspx">返回</a></p>
</asp:Content>
