<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Content.CreateContent" %>
<asp:Content ContentPlaceHolderID="planHead" runat="server"><script type="text/javascript" src="content.js"></script><script type="text/javascript" src="CustomContent.js"></script></asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>添加内容 <a href="ContentList.aspx?dtid=<%= dtid %>">内容列表</a></h3>
    <input type="hidden" id="dtid" name="dtid" value="<%= dtid %>" />
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><td>栏目</td><td><input type="hidden" id="hid_ccid" name="hid_ccid" value="0" /><select id="sel_ccid"><option value="0">请选择栏目</option></select></td></tr>
        <tr><td>标题</td><td><input name="txt_art_Title" size="60" /> 颜色 <input name="txt_art_TitleColor" size="8" />
            <label><input type="checkbox" name="ck_art_Attribute" value="1" />推荐</label></td></tr>
        <tr><td>副标题</td><td><input name="txt_art_AbTitle" size="60" /></td></tr>
        <tbody id="fields"></tbody>
        <tr><td>标签</td><td><input name="txt_art_Tags" /></td></tr>
        <tr><td>来源</td><td><input name="txt_art_From" /> <input name="txt_txt_art_From2" /> 作者 <input name="txt_art_Author" /></td></tr>
        <tr><td>图片</td><td><input name="txtFileName" size="60" /><input type="hidden" name="txt_art_Pic" /></td></tr>
        <tr><td>摘要</td><td><textarea name="txt_art_AbCon" cols="60" rows="3"></textarea></td></tr>
        <tr><td>内容</td><td><textarea name="txt_art_Con" cols="80" rows="12"></textarea></td></tr>
        <tr><td>关键词</td><td><input name="txt_art_KeyWords" size="60" /></td></tr>
        <tr><td>描述</td><td><input name="txt_art_Description" size="60" /></td></tr>
        <tr><td>添加时间</td><td><input name="txt_art_AddTime" value="<%= strAddTime %>" /></td></tr>
        <tr><td>静态文件</td><td>/<input name="txt_BuildPattern" value="<%= E_BuildPattern %>" />/<input name="txt_art_HtmlFile" /><input name="txt_art_HtmlFile2" value=".html" size="6" /></td></tr>
        <tr><td>跳转地址</td><td><input name="txt_art_HrefUrl" size="60" /></td></tr>
        <tr><td>分页</td><td><label><input type="radio" name="ra_art_PageWay" value="true" />是</label> <label><input type="radio" name="ra_art_PageWay" value="false" checked="checked" />否</label></td></tr>
        <tr><td>允许评论</td><td><label><input type="radio" name="ra_art_IsAllowComment" value="true" checked="checked" />是</label> <label><input type="radio" name="ra_art_IsAllowComment" value="false" />否</label></td></tr>
        <tr><td>生成</td><td><label><input type="radio" name="ra_art_Build" value="true" checked="checked" />是</label> <label><input type="radio" name="ra_art_Build" value="false" />否</label></td></tr>
        <tr><td>审核</td><td><label><input type="radio" name="ra_ra_art_AudiTing" value="1" checked="checked" />通过</label> <label><input type="radio" name="ra_ra_art_AudiTing" value="0" />未审核</label></td></tr>
    </table>
    <asp:PlaceHolder ID="pLanguage" runat="server" />
    <asp:PlaceHolder ID="pRes" runat="server" />
    <p><input type="button" value="发布" onclick="plainPost('CreateContent.aspx?action=add')" /></p>
    <script type="text/javascript">
        loadColumns('sel_ccid', 'hid_ccid', 'dorbefen_Content');
        el('sel_ccid').addEventListener('change', function () { showFields(this.value, el('fields')); });
    </script>
</asp:Content>
