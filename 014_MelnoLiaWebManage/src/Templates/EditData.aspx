<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Templates.EditData" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>编辑模板文件</title>
</head>
<body style="font: 13px sans-serif">
    <form id="f2" runat="server">
        <asp:HiddenField ID="hidGuid" runat="server" />
        <asp:HiddenField ID="hidId" runat="server" />
        <asp:HiddenField ID="hidTId" runat="server" />
        <p>作用名: <asp:TextBox ID="txtAcon" runat="server" /></p>
        <p>说明: <asp:TextBox ID="txtCon" runat="server" Columns="50" /></p>
        <p>模板文件: <asp:TextBox ID="txtFilePath" runat="server" Columns="60" /> (如 ~/Template/<%= guid %>/list.html)</p>
        <p>内容表: <asp:DropDownList ID="DropDownList_ConTable" runat="server">
            <asp:ListItem Value="dorbefen_CustomClass">栏目</asp:ListItem>
            <asp:ListItem Value="dorbefen_Article">文章</asp:ListItem>
            <asp:ListItem Value="dorbefen_SinglePage">单页</asp:ListItem>
            <asp:ListItem Value="dorbefen_Content">自定义内容</asp:ListItem>
        </asp:DropDownList></p>
        <p>内容模型: <asp:DropDownList ID="DropDownList_Content" runat="server" AppendDataBoundItems="true">
            <asp:ListItem Value="0">无</asp:ListItem>
        </asp:DropDownList></p>
        <p>类型: <asp:RadioButtonList ID="RadioButtonList_TYPE" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
            <asp:ListItem Value="0" Selected="True">栏目列表</asp:ListItem>
            <asp:ListItem Value="1">列表/内容</asp:ListItem>
            <asp:ListItem Value="2">单页/首页</asp:ListItem>
            <asp:ListItem Value="3">公共</asp:ListItem>
        </asp:RadioButtonList></p>
        <p><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /> <asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" /></p>
    </form>
</body>
</html>
