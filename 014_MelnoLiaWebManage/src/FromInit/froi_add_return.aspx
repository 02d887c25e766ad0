<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.FromInit.froi_add_return" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>表单元素已添加</title>
</head>
<body>
    <p>表单元素已添加。</p>
    <script type="text/javascript">
        // ?id=&name=&ele=: the new element, handed to the field row ele of the form that opened the picker.
        var q = {}, parts = location.search.substring(1).split("&");
        for (var i = 0; i < parts.length; i++) { var kv = parts[i].split("="); q[kv[0]] = decodeURIComponent((kv[1] || "").replace(/\+/g, " ")); }
        if (window.opener && window.opener.setElement && q.ele) { window.opener.setElement(q.ele, q.id, q.name); window.close(); }
    </script>
</body>
</html>
