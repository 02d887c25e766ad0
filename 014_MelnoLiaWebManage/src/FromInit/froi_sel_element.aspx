<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.FromInit.froi_sel_element" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>新建表单元素</title>
    <script type="text/javascript" src="froi.js"></script>
</head>
<body>
    <h3>新建表单元素</h3>
    <form id="f" onsubmit="return add(this)">
        <p>类型 <select name="sel_froi_fro_id"></select></p>
        <p>名称 <input type="text" name="txt_froi_name" /></p>
        <p>值(默认值或选项) <textarea name="hid_txt_froi_val" cols="40" rows="3"></textarea></p>
        <p><input type="submit" value="添加并选用" /></p>
    </form>
    <script type="text/javascript">
        fillTypes("sel_froi_fro_id");
        // Adds the element through call_froi.ashx, which answers its new id, then hands it to the opener's row ?ele=.
        function add(f) {
            var body = "sel_froi_fro_id=" + f.sel_froi_fro_id.value + "&txt_froi_name=" + encodeURIComponent(f.txt_froi_name.value)
                + "&hid_txt_froi_val=" + encodeURIComponent(f.hid_txt_froi_val.value);
            var x = new XMLHttpRequest();
            x.onreadystatechange = function () {
                if (x.readyState == 4 && /^\d+$/.test(x.responseText))
                    location.href = "froi_add_return.aspx" + location.search.replace(/^\?/, "?id=" + x.responseText + "&name=" + encodeURIComponent(f.txt_froi_name.value) + "&");
            };
            x.open("POST", "call_froi.ashx?action=add", true);
            x.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
            x.send(body);
            return false;
        }
    </script>
</body>
</html>
