<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Plug.DesignPlug" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>设计插件</title>
</head>
<body>
    <p><a href="PlugList.aspx">插件列表</a></p>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <asp:HiddenField ID="hidPlugId" runat="server" Value="0" />
        <table>
            <tr><td>插件名称</td><td><asp:TextBox ID="PlugName" runat="server" /></td></tr>
            <tr><td>英文名(目录)</td><td><asp:TextBox ID="PlugNameEn" runat="server" /><asp:Label ID="plugLabel" runat="server" /></td></tr>
            <tr><td>作者</td><td><asp:TextBox ID="Author" runat="server" /></td></tr>
            <tr><td>说明</td><td><asp:TextBox ID="Con" runat="server" TextMode="MultiLine" Rows="3" Columns="50" /></td></tr>
            <tr><td>图标</td><td><asp:Image ID="Image1" runat="server" /><asp:FileUpload ID="icon" runat="server" /></td></tr>
            <tr><td>GUID</td><td><asp:Label ID="PlugGuid" runat="server" /></td></tr>
            <tr><td>调用说明</td><td><asp:TextBox ID="ApiCon" runat="server" TextMode="MultiLine" Rows="3" Columns="50" /></td></tr>
            <tr><td>可编辑</td><td><asp:RadioButtonList ID="IsEdit" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem Value="1" Selected="True">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></td></tr>
            <tr><td>起始页</td><td><asp:TextBox ID="DefaultPage" runat="server" Columns="50" /></td></tr>
            <tr><td>网址</td><td><asp:TextBox ID="HttpUrl" runat="server" Columns="50" /></td></tr>
        </table>
        <asp:Button ID="Button1" runat="server" Text="保存插件" OnClick="Button1_Click" />
    </form>
</body>
</html>
