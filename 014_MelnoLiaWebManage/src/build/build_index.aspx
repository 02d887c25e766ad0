<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.build.build_index" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>生成首页</title>
    <script type="text/javascript" src="v2build.js"></script>
</head>
<body>
    <h3>生成首页</h3>
    <p>首页文件: <%= HttpUtility.HtmlEncode(_homepage) %></p>
    <p><input type="button" value="生成首页" onclick="buildHome()" /> (顶级栏目的首页模板)</p>
    <div id="log"></div>
    <script type="text/javascript">
        function buildHome() {
            loadColumns(function (list) {
                var ids = [];
                for (var i = 0; i < list.length; i++) if (list[i].type == "-1") ids.push(list[i].id);
                buildColumns(ids, document.getElementById("log"));
            });
        }
    </script>
</body>
</html>
