<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.basiccontent.soft_add" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加软件</title>
    <script type="text/javascript" src="../content/content.js"></script>
</head>
<body>
<form method="post" action="soft_add.aspx?action=add">
    <table border="0" cellpadding="4">
        <tr><td>栏目</td><td><input type="hidden" id="hid_ccid" name="hid_ccid" value="0" /><select id="sel_ccid"><option value="0">请选择栏目</option></select></td></tr>
        <tr><td>软件名称</td><td><input type="text" name="txt_s_Title" style="width:60%" /> 颜色 <input type="text" name="txt_s_TitleColor" size="8" /></td></tr>
        <tr><td>副标题</td><td><input type="text" name="txt_s_AbTitle" style="width:60%" /></td></tr>
        <tr><td>属性</td><td><input type="text" name="ck_s_Attribute" /></td></tr>
        <tr><td>标签</td><td><input type="text" name="txt_s_Tags" /></td></tr>
        <tr><td>来源</td><td><input type="text" name="txt_s_From" /></td></tr>
        <tr><td>开发者</td><td><input type="text" name="txt_s_Developer" /> 联系人 <input type="text" name="txt_s_Linkman" /></td></tr>
        <tr><td>语言</td><td><select name="sel_s_Lanage"><option>简体中文</option><option>繁体中文</option><option>英文</option><option>多国语言</option></select>
            类型 <select name="sel_s_Type"><option>国产软件</option><option>国外软件</option><option>汉化补丁</option></select></td></tr>
        <tr><td>运行环境</td><td><input type="text" name="txt_s_Os" value="Windows" /> 大小 <input type="text" name="txt_s_Size" size="10" /> 下载次数 <input type="text" name="txt_s_DowndEgree" value="0" size="6" /></td></tr>
        <tr><td>软件文件</td><td><input type="text" id="txt_file_url" name="txt_file_url" style="width:40%" />
            <iframe src="../upload.aspx?p=Soft&amp;type=soft&amp;id=txt_file_url" width="320" height="32" frameborder="0" scrolling="no"></iframe></td></tr>
        <tr><td>图片</td><td><input type="text" id="txt_s_Pic" name="txt_s_Pic" style="width:40%" />
            <iframe src="../upload.aspx?p=Soft&amp;type=images&amp;id=txt_s_Pic" width="320" height="32" frameborder="0" scrolling="no"></iframe></td></tr>
        <tr><td>演示图片</td><td><input type="text" id="hid_s_ViewDemoPic" name="hid_s_ViewDemoPic" style="width:40%" />
            <iframe src="../upload.aspx?p=Soft&amp;type=images&amp;id=hid_s_ViewDemoPic" width="320" height="32" frameborder="0" scrolling="no"></iframe></td></tr>
        <tr><td>演示地址</td><td><input type="text" name="txt_s_Demo_Url" style="width:60%" /></td></tr>
        <tr><td>摘要</td><td><textarea name="txt_s_AbCon" cols="80" rows="3"></textarea></td></tr>
        <tr><td>介绍</td><td><textarea name="txt_s_Con" cols="80" rows="10"></textarea></td></tr>
        <tr><td>关键词</td><td><input type="text" name="txt_s_KeyWords" style="width:60%" /></td></tr>
        <tr><td>描述</td><td><input type="text" name="txt_s_Description" style="width:60%" /></td></tr>
        <tr><td>添加时间</td><td><input type="text" name="txt_s_AddTime" value="<%= E_DateNow %>" /></td></tr>
        <tr><td>分页</td><td><label><input type="radio" name="ra_s_PageWay" value="False" checked="checked" />手动</label> <label><input type="radio" name="ra_s_PageWay" value="True" />自动</label></td></tr>
        <tr><td>评论</td><td><label><input type="radio" name="ra_s_IsAllowComment" value="True" checked="checked" />允许</label> <label><input type="radio" name="ra_s_IsAllowComment" value="False" />不允许</label></td></tr>
        <tr><td>审核</td><td><label><input type="radio" name="ra_s_AudiTing" value="0" checked="checked" />未审核</label> <label><input type="radio" name="ra_s_AudiTing" value="1" />通过</label> <label><input type="radio" name="ra_s_AudiTing" value="2" />不通过</label></td></tr>
        <tr><td>生成</td><td><label><input type="radio" name="ra_s_Build" value="True" />生成静态页</label> <label><input type="radio" name="ra_s_Build" value="False" checked="checked" />不生成</label></td></tr>
        <tr><td>静态文件</td><td>/<input type="text" name="txt_BuildPattern" value="<%= E_BuildPattern %>" />/<input type="text" name="txt_s_HtmlFile" /><input type="text" name="txt_s_HtmlFile2" value=".html" size="6" /></td></tr>
        <tr><td>跳转地址</td><td><input type="text" name="txt_s_HrefUrl" style="width:60%" /></td></tr>
    </table>
    <h3>英文</h3>
    <asp:PlaceHolder ID="pLanguage" runat="server"></asp:PlaceHolder>
    <h3>资源</h3>
    <asp:PlaceHolder ID="pRes" runat="server"></asp:PlaceHolder>
    <p><input type="submit" value="发布" /> <a href="soft.aspx">返回列表</a></p>
</form>
    <script type="text/javascript">loadColumns('sel_ccid', 'hid_ccid', 'dorbefen_Soft', 1, '../col/Hd_Get_CustomClass.ashx?');</script>
</body>
</html>
