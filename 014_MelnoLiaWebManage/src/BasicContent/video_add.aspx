<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.basiccontent.video_add" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加视频</title>
    <script type="text/javascript" src="../content/content.js"></script>
</head>
<body>
<form method="post" action="video_add.aspx?action=add">
    <table border="0" cellpadding="4">
        <tr><td>栏目</td><td><input type="hidden" id="hid_ccid" name="hid_ccid" value="0" /><select id="sel_ccid"><option value="0">请选择栏目</option></select></td></tr>
        <tr><td>标题</td><td><input type="text" name="txt_v_Title" style="width:60%" /> 颜色 <input type="text" name="txt_v_TitleColor" size="8" /></td></tr>
        <tr><td>副标题</td><td><input type="text" name="txt_v_AbTitle" style="width:60%" /></td></tr>
        <tr><td>属性</td><td><input type="text" name="ck_v_Attribute" /></td></tr>
        <tr><td>标签</td><td><input type="text" name="txt_v_Tags" /></td></tr>
        <tr><td>来源</td><td><input type="text" name="txt_v_From" /> 作者 <input type="text" name="txt_v_Author" /></td></tr>
        <tr><td>视频文件</td><td><input type="text" id="txt_v_PlayFile" name="txt_v_PlayFile" style="width:40%" />
            <iframe src="../upload.aspx?p=Video&amp;type=media&amp;id=txt_v_PlayFile" width="320" height="32" frameborder="0" scrolling="no"></iframe></td></tr>
        <tr><td>播放器</td><td><select name="sel_v_PlayTools"><option value="1">Flash</option><option value="2">Media Player</option><option value="3">Real Player</option></select></td></tr>
        <tr><td>图片</td><td><input type="text" id="txt_v_Pic" name="txt_v_Pic" style="width:40%" />
            <iframe src="../upload.aspx?p=Video&amp;type=images&amp;id=txt_v_Pic" width="320" height="32" frameborder="0" scrolling="no"></iframe></td></tr>
        <tr><td>摘要</td><td><textarea name="txt_v_AbCon" cols="80" rows="3"></textarea></td></tr>
        <tr><td>介绍</td><td><textarea name="txt_v_Con" cols="80" rows="10"></textarea></td></tr>
        <tr><td>关键词</td><td><input type="text" name="txt_v_KeyWords" style="width:60%" /></td></tr>
        <tr><td>描述</td><td><input type="text" name="txt_v_Description" style="width:60%" /></td></tr>
        <tr><td>添加时间</td><td><input type="text" name="txt_v_AddTime" value="<%= E_AddTime %>" /> 浏览次数 <input type="text" name="txt_v_Views" value="0" size="6" /></td></tr>
        <tr><td>分页</td><td><label><input type="radio" name="ra_v_PageWay" value="False" checked="checked" />手动</label> <label><input type="radio" name="ra_v_PageWay" value="True" />自动</label></td></tr>
        <tr><td>评论</td><td><label><input type="radio" name="ra_v_IsAllowComment" value="True" checked="checked" />允许</label> <label><input type="radio" name="ra_v_IsAllowComment" value="False" />不允许</label></td></tr>
        <tr><td>审核</td><td><label><input type="radio" name="ra_v_AudiTing" value="0" checked="checked" />未审核</label> <label><input type="radio" name="ra_v_AudiTing" value="1" />通过</label> <label><input type="radio" name="ra_v_AudiTing" value="2" />不通过</label></td></tr>
        <tr><td>生成</td><td><label><input type="radio" name="ra_v_Build" value="True" />生成静态页</label> <label><input type="radio" name="ra_v_Build" value="False" checked="checked" />不生成</label></td></tr>
        <tr><td>静态文件</td><td>/<input type="text" name="txt_BuildPattern" value="<%= E_BuildPattern %>" />/<input type="text" name="txt_v_HtmlFile" /><input type="text" name="txt_v_HtmlFile2" value=".html" size="6" /></td></tr>
        <tr><td>跳转地址</td><td><input type="text" name="v_HrefUrl" style="width:60%" /></td></tr>
    </table>
    <h3>英文</h3>
    <asp:PlaceHolder ID="pLanguage" runat="server"></asp:PlaceHolder>
    <asp:PlaceHolder ID="pRes" runat="server"></asp:PlaceHolder>
    <p><input type="submit" value="发布" /> <a href="video.aspx">返回列表</a></p>
</form>
    <script type="text/javascript">loadColumns('sel_ccid', 'hid_ccid', 'dorbefen_Video', 1, '../col/Hd_Get_CustomClass.ashx?');</script>
</body>
</html>
