<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Content.SinglePageEdit" %>
<asp:Content ContentPlaceHolderID="planHead" runat="server"><script type="text/javascript" src="content.js"></script></asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <input type="hidden" name="hid_sp_id" value="<%= str_sp_id %>" />
    <input type="hidden" name="from_url" value="<%: from_url %>" />
    <table border="0" cellpadding="4">
        <tr><td>栏目</td><td><input type="hidden" id="hid_cc_id" name="hid_cc_id" value="<%= str_cid %>" /><select id="sel_cc_id"><option value="<%= str_cid %>"><%: str_cname %></option></select></td></tr>
        <tr><td>标题</td><td><input type="text" name="txt_title" value="<%: str_sp_title %>" style="width:60%" /></td></tr>
        <tr><td>内容</td><td><textarea name="txt_con" cols="80" rows="15"><%: str_sp_con %></textarea></td></tr>
        <tr><td>关键词</td><td><input type="text" name="txt_sp_seo_keywords" value="<%: str_sp_seo_keywords %>" style="width:60%" /></td></tr>
        <tr><td>描述</td><td><input type="text" name="txt_sp_seo_description" value="<%: str_sp_seo_description %>" style="width:60%" /></td></tr>
    </table>
    <h3>英文</h3>
    <asp:PlaceHolder ID="pLanguage" runat="server"></asp:PlaceHolder>
    <h3>资源</h3>
    <asp:PlaceHolder ID="pRes" runat="server"></asp:PlaceHolder>
    <p><input type="submit" value="保存" onclick="return postTo('SinglePageEdit.aspx?action=edit')" /> <a href="SinglePageList.aspx">返回列表</a></p>
    <script type="text/javascript">loadColumns('sel_cc_id', 'hid_cc_id', 'dorbefen_SinglePage', 2);</script>
</asp:Content>
