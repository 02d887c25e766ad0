<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.system.log.log_tain" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>日志维护</title>
</head>
<body>
    <h3>日志维护</h3>
    <p><a href="log_list.aspx?type=1">登录日志</a> <a href="log_list.aspx?type=2">错误日志</a></p>
    <form method="post" action="log_tain.aspx?action=delall&amp;type=1" onsubmit="this.action='log_tain.aspx?action=delall&type='+this.type.value;return confirm('确定删除?');">
        <input type="hidden" name="action" value="delall" />
        <select name="type">
            <option value="1">登录日志</option>
            <option value="2">错误日志</option>
            <option value="3">其他日志</option>
            <option value="0">全部日志</option>
        </select>
        <input type="submit" value="删除" />
    </form>
</body>
</html>
