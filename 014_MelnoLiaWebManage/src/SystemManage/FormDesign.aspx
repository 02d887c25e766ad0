<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.SystemManage.FormDesign" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>表单设计</h3>
    <p>表单即内容模型: 在 <a href="../Content/CustomContentList.aspx">自定义模型</a> 中添加模型, 再在其"字段"页添加、编辑、排序和删除字段。</p>
</asp:Content>
