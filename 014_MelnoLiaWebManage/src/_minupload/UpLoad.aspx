<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage._minupload.upload" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>上传</title>
</head>
<body style="margin:0">
    <form id="frmUpload" runat="server" enctype="multipart/form-data">
        <input type="hidden" name="hid_aimPath" value="<%= aimPath %>" />
        <input type="hidden" name="hid_itemID" value="<%= itemID %>" />
        <input type="hidden" name="hid_israndom" value="<%= israndom %>" />
        <input type="file" id="file1" runat="server" />
        <input type="submit" value="上传" />
    </form>
</body>
</html>
