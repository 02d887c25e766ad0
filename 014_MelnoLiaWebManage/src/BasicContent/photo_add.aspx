<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.basiccontent.photo_add" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>创建相册</title>
    <script type="text/javascript" src="../content/content.js"></script>
    <script type="text/javascript">
        // each picture uploaded for the album joins the comma list txt_PicList
        function uploadsuccess(path, id) { el(id).value = id == 'txt_PicList' && el(id).value != '' ? el(id).value + ',' + path : path; }
    </script>
</head>
<body>
<form method="post" action="photo_add.aspx?action=add">
    <table border="0" cellpadding="4">
        <tr><td>栏目</td><td><input type="hidden" id="hid_ccid" name="hid_ccid" value="0" /><select id="sel_ccid"><option value="0">请选择栏目</option></select></td></tr>
        <tr><td>相册名称</td><td><input type="text" name="txt_photoclass_Title" style="width:60%" /> 颜色 <input type="text" name="txt_photoclass_TitleColor" size="8" /></td></tr>
        <tr><td>副标题</td><td><input type="text" name="txt_photoclass_AbTitle" style="width:60%" /></td></tr>
        <tr><td>属性</td><td><input type="text" name="ck_photoclass_Attribute" /></td></tr>
        <tr><td>标签</td><td><input type="text" name="txt_photoclass_Tags" /></td></tr>
        <tr><td>来源</td><td><input type="text" name="txt_photoclass_From" /> 网址 <input type="text" name="txt_photoclass_From2" /></td></tr>
        <tr><td>作者</td><td><input type="text" name="txt_photoclass_Author" /></td></tr>
        <tr><td>封面</td><td><input type="text" id="txt_photoclass_Pic" name="txt_photoclass_Pic" style="width:40%" />
            <iframe src="../upload.aspx?p=Photo&amp;type=images&amp;id=txt_photoclass_Pic" width="320" height="32" frameborder="0" scrolling="no"></iframe></td></tr>
        <tr><td>图片</td><td><input type="text" id="txt_PicList" name="txt_PicList" style="width:60%" />
            <iframe src="../upload.aspx?p=Photo&amp;type=images&amp;id=txt_PicList" width="320" height="32" frameborder="0" scrolling="no"></iframe>
            缩略图宽,高 <input type="text" name="txt_imgpars" value="120,90" size="8" /></td></tr>
        <tr><td>摘要</td><td><textarea name="txt_photoclass_AbCon" cols="80" rows="3"></textarea></td></tr>
        <tr><td>介绍</td><td><textarea name="txt_photoclass_Con" cols="80" rows="8"></textarea></td></tr>
        <tr><td>访问提问</td><td><input type="text" name="txt_pc_tiwen" /> 回答 <input type="text" name="txt_pc_huida" /></td></tr>
        <tr><td>关键词</td><td><input type="text" name="txt_photoclass_KeyWords" style="width:60%" /></td></tr>
        <tr><td>描述</td><td><input type="text" name="txt_photoclass_Description" style="width:60%" /></td></tr>
        <tr><td>添加时间</td><td><input type="text" name="txt_photoclass_AddTime" value="<%= E_DateNow %>" /></td></tr>
        <tr><td>分页</td><td><label><input type="radio" name="ra_photoclass_PageWay" value="False" checked="checked" />不分页</label> <label><input type="radio" name="ra_photoclass_PageWay" value="True" />分页</label></td></tr>
        <tr><td>评论</td><td><label><input type="radio" name="ra_photoclass_IsAllowComment" value="True" checked="checked" />允许</label> <label><input type="radio" name="ra_photoclass_IsAllowComment" value="False" />不允许</label></td></tr>
        <tr><td>审核</td><td><label><input type="radio" name="ra_photoclass_AudiTing" value="0" checked="checked" />未审核</label> <label><input type="radio" name="ra_photoclass_AudiTing" value="1" />通过</label> <label><input type="radio" name="ra_photoclass_AudiTing" value="2" />不通过</label></td></tr>
        <tr><td>生成</td><td><label><input type="radio" name="ra_photoclass_Build" value="True" />生成静态页</label> <label><input type="radio" name="ra_photoclass_Build" value="False" checked="checked" />不生成</label></td></tr>
        <tr><td>静态文件</td><td>/<input type="text" name="txt_BuildPattern" value="<%= E_BuildPattern %>" />/<input type="text" name="txt_photoclass_HtmlFile" /><input type="text" name="txt_photoclass_HtmlFile2" value=".html" size="6" /></td></tr>
        <tr><td>跳转地址</td><td><input type="text" name="txt_photoclass_HrefUrl" style="width:60%" /></td></tr>
    </table>
    <h3>英文</h3>
    <asp:PlaceHolder ID="pLanguage" runat="server"></asp:PlaceHolder>
    <asp:PlaceHolder ID="pRes" runat="server"></asp:PlaceHolder>
    <p><input type="submit" value="创建" /> <a href="photo.aspx">返回列表</a></p>
</form>
    <script type="text/javascript">loadColumns('sel_ccid', 'hid_ccid', 'dorbefen_PhotoClass', 1, '../col/Hd_Get_CustomClass.ashx?');</script>
</body>
</html>
