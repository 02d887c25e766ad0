<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.BasicContent.TransferBasicContent" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>JS调用</title>
    <script type="text/javascript" src="../col/col.js"></script>
</head>
<body>
    <h3>JS调用</h3>
    <form method="post" action="TransferBasicContent.aspx?action=com">
        <table border="0" cellpadding="4">
            <tr><td>内容表</td><td><select name="select_table" onchange="loadClass()">
                <option value="dorbefen_Article">文章</option><option value="dorbefen_Soft">软件</option><option value="dorbefen_PhotoClass">图片</option>
                <option value="dorbefen_Video">视频</option><option value="dorbefen_Special">专题</option></select></td></tr>
            <tr><td>栏目</td><td><select name="classID"></select></td></tr>
            <tr><td>显示字段</td><td><label><input type="checkbox" name="filed" value="AddTime" />时间</label> <label><input type="checkbox" name="filed" value="Views" />点击数</label></td></tr>
            <tr><td>调用条数</td><td><input type="text" name="txt_topnum" value="10" size="4" /></td></tr>
            <tr><td>排序</td><td><label><input type="radio" name="rad_sort" value="0" checked="checked" />最新</label> <label><input type="radio" name="rad_sort" value="1" />最多点击</label></td></tr>
            <tr><td>每行列数</td><td><input type="text" name="cols" value="1" size="4" /></td></tr>
            <tr><td>标题长度</td><td><input type="text" name="txt_titlewidth" value="20" size="4" /> 超出时接上 <input type="text" name="txt_titledont" value="..." size="4" /></td></tr>
            <tr><td>打开方式</td><td><input type="text" name="txt_target" value="_blank" size="8" /></td></tr>
            <tr><td>图片</td><td><select name="sel_pic"><option value="0">不显示</option><option value="1">显示</option></select>
                宽 <input type="text" name="txt_pic_width" value="100" size="4" /> 高 <input type="text" name="txt_pic_height" value="80" size="4" /></td></tr>
            <tr><td>栏目名称</td><td><label><input type="checkbox" name="ck_viewcl" value="1" />显示</label></td></tr>
            <tr><td>链接</td><td><label><input type="radio" name="rad_alink_type" value="0" checked="checked" />动态页</label> <label><input type="radio" name="rad_alink_type" value="1" />静态页</label>
                动态页站点地址 <input type="text" name="txt_alink_urldy" value="<%= Request.Url.GetLeftPart(UriPartial.Authority) %>" /></td></tr>
            <tr><td>CSS 样式名</td><td><label><input type="radio" name="rad_cssts" value="0" checked="checked" />不加</label> <label><input type="radio" name="rad_cssts" value="1" />加上 (transfer, transfer_class, transfer_title)</label></td></tr>
            <tr><td>预览</td><td><label><input type="checkbox" name="hid_views" value="1" />生成后打开</label></td></tr>
        </table>
        <p><input type="submit" value="生成调用代码" /></p>
    </form>
    <p>调用代码(粘贴到页面中):</p>
    <textarea name="txt_calljs" cols="100" rows="4"><%= HttpUtility.HtmlEncode(strCallJshtml) %></textarea>
    <script type="text/javascript">
        // The columns of the chosen content table (Hd_Get_CustomClass.ashx?totable=: "name,id,type,table|...").
        function loadClass() {
            var sel = document.getElementsByName("classID")[0];
            sel.options.length = 0;
            get("../col/Hd_Get_CustomClass.ashx?totable=" + document.getElementsByName("select_table")[0].value, function (t) {
                var items = t ? t.split("|") : [];
                for (var i = 0; i < items.length; i++) {
                    var p = items[i].split(",");
                    sel.options.add(new Option(p[0], p[1]));
                }
            });
        }
        loadClass();
    </script>
</body>
</html>
