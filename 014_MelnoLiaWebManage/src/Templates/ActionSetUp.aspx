<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Templates.ActionSetUp" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>安装模板</title>
    <script type="text/javascript">
        // Called by the installing frame (Ajax/Item.aspx?action=actionsetup) at each step.
        function ThisProgress(current, itemcount, msg, code) {
            var bar = document.getElementById("bar");
            bar.style.width = Math.round(current * 100 / itemcount) + "%";
            if (code == "-1") bar.style.background = "#c33";
            document.getElementById("msg").innerHTML = "";
            document.getElementById("msg").appendChild(document.createTextNode(msg));
        }
    </script>
</head>
<body style="font: 13px sans-serif">
    <h3>安装模板包</h3>
    <div style="width: 400px; border: 1px solid #888"><div id="bar" style="width: 0; height: 16px; background: #4a4"></div></div>
    <p id="msg">准备安装...</p>
    <p><a href="SetUpLog.aspx?id=<%= sid %>">安装日志</a> | <a href="TemplatesList.aspx">模板列表</a> | <a href="TemplateInstallation.aspx">返回</a></p>
    <iframe src="Ajax/Item.aspx?action=actionsetup&amp;id=<%= sid %>" style="display: none"></iframe>
</body>
</html>
