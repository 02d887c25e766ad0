<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.tag.tag_edit" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>编辑标签</title>
</head>
<body>
    <h3>编辑标签 <%= Stag_id %></h3>
    <form id="form1" runat="server">
        <p>标签: <input type="text" id="txt_tag_name" runat="server" />
            <asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
            <a href="tag_list.aspx">返回列表</a></p>
    </form>
</body>
</html>
