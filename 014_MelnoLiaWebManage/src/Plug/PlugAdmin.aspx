<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Plug.PlugAdmin" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title><%= plug == null ? "" : plug.PlugName %> - 插件后台</title>
    <style type="text/css">
        #menu { float: left; width: 200px; } #main { margin-left: 210px; }
        a.callifr { cursor: pointer; color: #00c; text-decoration: underline; }
    </style>
</head>
<body>
    <div id="menu">
        <p><b><%= plug == null ? "插件不存在" : plug.PlugName %></b></p>
        <table><tbody id="tbody_cell" runat="server"></tbody></table>
    </div>
    <div id="main"><iframe id="plugframe" src="<%= default_url %>" width="100%" height="600" frameborder="0"></iframe></div>
    <script type="text/javascript">
        // a menu entry opens its page (d-href) in the frame
        var links = document.getElementsByTagName("a");
        for (var i = 0; i < links.length; i++) {
            if (links[i].className == "callifr") {
                links[i].onclick = function () {
                    var href = this.getAttribute("d-href");
                    if (href) document.getElementById("plugframe").src = href;
                };
            }
        }
    </script>
</body>
</html>
