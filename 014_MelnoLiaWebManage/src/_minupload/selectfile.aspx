<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage._minupload.selectfile" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>选择文件</title>
    <script type="text/javascript">
        // the upload frame's callbacks: the saved address goes into the field ele of the page that opened this one
        function uploadsuccess(path) {
            var w = window.opener || window.parent;
            w.document.getElementById('<%= eleName %>').value = path;
            if (window.opener) window.close();
        }
        function uploaderror() { alert('上传失败'); }
    </script>
</head>
<body>
    <iframe src="UpLoad.aspx?<%= urlPass %>" width="360" height="40" frameborder="0" scrolling="no"></iframe>
</body>
</html>
