<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.build.build_list" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>生成栏目</title>
    <script type="text/javascript" src="v2build.js"></script>
</head>
<body>
    <h3>生成栏目</h3>
    <form id="f" onsubmit="return go(this)">
        <div id="columns"></div>
        <p><input type="submit" value="生成所选栏目" /></p>
    </form>
    <div id="log"></div>
    <script type="text/javascript">
        loadColumns(function (list) {
            var h = "";
            for (var i = 0; i < list.length; i++)
                if (list[i].type != "3") h += "<label><input type='checkbox' name='CC' value='" + list[i].id + "' checked='checked' /> " + list[i].name.replace(/</g, "&lt;") + "</label><br />";
            document.getElementById("columns").innerHTML = h;
        });
        // The chosen columns go through build_sel.aspx, which answers them as "id, id, ...", then are built one by one.
        function go(f) {
            var boxes = f.elements["CC"], body = [];
            if (!boxes) return false;
            if (boxes.length === undefined) boxes = [boxes];
            for (var i = 0; i < boxes.length; i++) if (boxes[i].checked) body.push("CC=" + boxes[i].value);
            request("POST", "build_sel.aspx?action=sel", body.join("&"), function (t) {
                var ids = t.replace(/\s/g, "").split(","), list = [];
                for (var i = 0; i < ids.length; i++) if (/^\d+$/.test(ids[i])) list.push(ids[i]);
                buildColumns(list, document.getElementById("log"));
            });
            return false;
        }
    </script>
</body>
</html>
