<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Content.EditContent" %>
<asp:Content ContentPlaceHolderID="planHead" runat="server"><script type="text/javascript" src="content.js"></script><script type="text/javascript" src="CustomContent.js"></script></asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>编辑内容 <a href="ContentList.aspx?dtid=<%= dtid %>">内容列表</a></h3>
    <input type="hidden" name="ContentId" value="<%= ContentId %>" />
    <input type="hidden" name="hid_art_id" value="<%= ContentId %>" />
    <input type="hidden" id="dtid" name="dtid" value="<%= dtid %>" />
    <input type="hidden" name="from_url" value="<%: from_url %>" />
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><td>栏目</td><td><input type="hidden" id="hid_ccid" name="hid_ccid" value="<%= str_cid %>" /><select id="sel_ccid"><option value="0">请选择栏目</option></select></td></tr>
        <tr><td>标题</td><td><input name="txt_art_Title" size="60" value="<%: model_content.Title %>" /> 颜色 <input name="txt_art_TitleColor" size="8" value="<%: model_content.TitleColor %>" />
            <label><input type="checkbox" name="ck_art_Attribute" value="1" <%= model_content.Attribute == "1" ? "checked=\"checked\"" : "" %> />推荐</label></td></tr>
        <tr><td>副标题</td><td><input name="txt_art_AbTitle" size="60" value="<%: model_content.AbTitle %>" /></td></tr>
        <tbody id="fields"></tbody>
        <tr><td>标签</td><td><input name="txt_art_Tags" value="<%: model_content.Tags %>" /></td></tr>
        <tr><td>图片</td><td><input name="txt_art_Pic" size="60" value="<%: model_content.Pic %>" /></td></tr>
        <tr><td>摘要</td><td><textarea name="txt_art_AbCon" cols="60" rows="3"><%: model_content.AbCon %></textarea></td></tr>
        <tr><td>内容</td><td><textarea name="txt_art_Con" cols="80" rows="12"><%: model_content.Con %></textarea></td></tr>
        <tr><td>关键词</td><td><input name="txt_art_KeyWords" size="60" value="<%: model_content.KeyWords %>" /></td></tr>
        <tr><td>描述</td><td><input name="txt_art_Description" size="60" value="<%: model_content.Description %>" /></td></tr>
        <tr><td>添加时间</td><td><input name="txt_art_AddTime" value="<%= strAddTime %>" /></td></tr>
        <tr><td>静态文件</td><td>/<input name="txt_BuildPattern" value="<%= E_BuildPattern %>" />/<input name="txt_art_HtmlFile" /><input name="txt_art_HtmlFile2" value=".html" size="6" /> (现为 <%: model_content.HtmlFile %>)</td></tr>
        <tr><td>跳转地址</td><td><input name="txt_art_HrefUrl" size="60" value="<%: model_content.HrefUrl %>" /></td></tr>
        <tr><td>分页</td><td><label><input type="radio" name="ra_art_PageWay" value="true" <%= model_content.PageWay == true ? "checked=\"checked\"" : "" %> />是</label> <label><input type="radio" name="ra_art_PageWay" value="false" <%= model_content.PageWay != true ? "checked=\"checked\"" : "" %> />否</label></td></tr>
        <tr><td>允许评论</td><td><label><input type="radio" name="ra_art_IsAllowComment" value="true" <%= model_content.IsAllowComment != false ? "checked=\"checked\"" : "" %> />是</label> <label><input type="radio" name="ra_art_IsAllowComment" value="false" <%= model_content.IsAllowComment == false ? "checked=\"checked\"" : "" %> />否</label></td></tr>
        <tr><td>生成</td><td><label><input type="radio" name="ra_art_Build" value="true" <%= model_content.IsCreated != false ? "checked=\"checked\"" : "" %> />是</label> <label><input type="radio" name="ra_art_Build" value="false" <%= model_content.IsCreated == false ? "checked=\"checked\"" : "" %> />否</label></td></tr>
        <tr><td>审核</td><td><label><input type="radio" name="ra_art_AudiTing" value="1" <%= model_content.AudiTing != 0 ? "checked=\"checked\"" : "" %> />通过</label> <label><input type="radio" name="ra_art_AudiTing" value="0" <%= model_content.AudiTing == 0 ? "checked=\"checked\"" : "" %> />未审核</label></td></tr>
    </table>
    <asp:PlaceHolder ID="pLanguage" runat="server" />
    <asp:PlaceHolder ID="pRes" runat="server" />
    <p><input type="button" value="保存" onclick="plainPost('EditContent.aspx?action=edit')" /></p>
    <script type="text/javascript">
        var values = [''<% foreach (var v in new[] { Usual1, Usual2, Usual3, Usual4, Usual5, Usual6, Usual7, Usual8, Usual9, Usual10, Usual11, Usual12, Usual13, Usual14, Usual15 }) { %>, '<%= HttpUtility.JavaScriptStringEncode(v) %>'<% } %>];
        loadColumns('sel_ccid', 'hid_ccid', 'dorbefen_Content');
        el('sel_ccid').addEventListener('change', function () { showFields(this.value, el('fields'), values); });
        showFields(<%= str_cid %>, el('fields'), values);
    </script>
</asp:Content>
