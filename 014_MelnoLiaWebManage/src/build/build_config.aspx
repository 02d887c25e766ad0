<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.build.build_config" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>生成设置</title>
</head>
<body>
    <h3>生成设置</h3>
    <form method="post" action="build_config.aspx?action=edit">
        <table>
            <tr><td>计划任务生成</td><td><select name="hid_TaskAuto"><option value="off">关闭</option><option value="on" <%= _TaskAuto == "on" ? "selected=\"selected\"" : "" %>>开启</option></select></td></tr>
            <tr><td>生成文件夹</td><td><input type="text" name="txt_Dir" value="<%= HttpUtility.HtmlAttributeEncode(_Dir) %>" /></td></tr>
            <tr><td>文件名规则</td><td><input type="text" name="txt_Pattern" value="<%= HttpUtility.HtmlAttributeEncode(_Pattern) %>" /> (年月日时分秒)</td></tr>
        </table>
        <p><input type="submit" value="保存" /></p>
    </form>
    <p><a href="build_index.aspx">生成首页</a> | <a href="build_list.aspx">生成栏目</a></p>
</body>
</html>
