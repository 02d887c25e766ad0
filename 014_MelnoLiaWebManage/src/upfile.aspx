<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.upfile" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>上传文件</title>
    <script type="text/javascript">
        // the upload frame's callbacks: the saved file's address is shown
        function uploadsuccess(path) { document.getElementById('path').value = path; }
        function uploaderror() { alert('上传失败'); }
        function uploadinit() { document.getElementById('path').value = ''; }
    </script>
</head>
<body>
    <iframe src="upload.aspx?<%= Server.HtmlEncode(urlPass) %>" width="320" height="32" frameborder="0" scrolling="no"></iframe>
    <p>文件地址: <input type="text" id="path" size="60" readonly="readonly" /></p>
</body>
</html>
