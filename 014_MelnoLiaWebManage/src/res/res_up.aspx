<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.res.res_up" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>上传资源</title>
</head>
<body>
    <h3>上传资源</h3>
    <form id="form1" runat="server">
        <p><asp:FileUpload ID="FileUpload1" runat="server" /> <asp:HiddenField ID="H_url" runat="server" />
            <asp:Button ID="B1" runat="server" Text="上传" OnClick="B1_Click" /> <a href="res_list.aspx">返回列表</a></p>
    </form>
</body>
</html>
