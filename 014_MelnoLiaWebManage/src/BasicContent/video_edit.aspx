<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.basiccontent.video_edit" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>编辑视频</title>
    <script type="text/javascript" src="../content/content.js"></script>
</head>
<body>
<form method="post" action="video_edit.aspx?action=edit">
    <input type="hidden" name="hid_v_id" value="<%= str_v_id %>" />
    <input type="hidden" name="hid_v_key_id" value="<%= str_v_key_id %>" />
    <input type="hidden" name="hid_v_key_table" value="<%: str_v_key_table %>" />
    <input type="hidden" name="hid_v_ato" value="<%: str_v_ato %>" />
    <input type="hidden" name="hid_v_uid" value="<%= str_v_uid %>" />
    <input type="hidden" name="from_url" value="<%: from_url %>" />
    <table border="0" cellpadding="4">
        <tr><td>栏目</td><td><input type="hidden" id="hid_cc_id" name="hid_cc_id" value="<%= str_v_key_id %>" /><select id="sel_cc_id"><option value="<%= str_v_key_id %>"><%: str_cname %></option></select></td></tr>
        <tr><td>标题</td><td><input type="text" name="txt_v_title" value="<%: str_v_title %>" style="width:60%" /></td></tr>
        <tr><td>视频文件</td><td><input type="text" id="hid_v_url" name="hid_v_url" value="<%: str_v_url %>" style="width:40%" />
            <iframe src="../upload.aspx?p=Video&amp;type=media&amp;id=hid_v_url" width="320" height="32" frameborder="0" scrolling="no"></iframe></td></tr>
        <tr><td>图片</td><td><input type="text" id="hid_v_pic" name="hid_v_pic" value="<%: str_v_pic %>" style="width:40%" />
            <iframe src="../upload.aspx?p=Video&amp;type=images&amp;id=hid_v_pic" width="320" height="32" frameborder="0" scrolling="no"></iframe></td></tr>
        <tr><td>介绍</td><td><textarea name="txt_v_con" cols="80" rows="10"><%: str_v_con %></textarea></td></tr>
    </table>
    <p><input type="submit" value="保存" /> <a href="video.aspx">返回列表</a></p>
</form>
    <script type="text/javascript">loadColumns('sel_cc_id', 'hid_cc_id', 'dorbefen_Video', 1, '../col/Hd_Get_CustomClass.ashx?');</script>
</body>
</html>
