<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.upload" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>上传</title>
    <style type="text/css">body { margin: 0; font: 12px sans-serif; }</style>
</head>
<body>
    <form id="frmUpload" runat="server" enctype="multipart/form-data">
        <input type="file" id="file1" runat="server" onchange="if (check(this.value)) this.form.submit();" />
        <input type="hidden" name="hid_aimPath" value="<%= aimPath %>" />
        <input type="hidden" name="hid_itemID" value="<%= itemID %>" />
    </form>
    <script type="text/javascript">
        // the file types of this kind allowed by the site settings (siteinfo.config)
        var types = '<%= validateArry %>';
        function check(name) {
            var ext = name.substring(name.lastIndexOf('.') + 1).toLowerCase();
            if (types != '' && ('|' + types.replace(/\./g, '') + '|').indexOf('|' + ext + '|') < 0) {
                alert('只允许上传: ' + types);
                return false;
            }
            return true;
        }
    </script>
</body>
</html>
