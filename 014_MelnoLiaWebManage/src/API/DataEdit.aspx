<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.API.DataEdit" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改接口</title>
    <script type="text/javascript" src="columns.js"></script>
</head>
<body onload="loadColumns('<%= strKeyTable %>', { ShowColum: '<%= ShowColum %>', InputColum: '<%= InputColum %>', NoRepeatColumList: '<%= NoRepeatColumList %>', NoDataCoumList: '<%= NoDataCoumList %>' });">
    <h3>修改接口</h3>
    <form id="f2" runat="server">
        <asp:HiddenField ID="hidId" runat="server" />
        <asp:HiddenField ID="hidAddTime" runat="server" />
        <asp:HiddenField ID="hidCallInt" runat="server" />
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><td>接口名称</td><td><asp:TextBox ID="Name" runat="server" /></td></tr>
        <tr><td>英文名称</td><td><asp:TextBox ID="EnName" runat="server" /></td></tr>
        <tr><td>说明</td><td><asp:TextBox ID="Con" runat="server" TextMode="MultiLine" Rows="3" Columns="50" /></td></tr>
        <tr><td>使用类型</td><td><asp:RadioButtonList ID="UseType" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
            <asp:ListItem Value="1" Selected="True">列表</asp:ListItem>
            <asp:ListItem Value="2">单条</asp:ListItem>
            <asp:ListItem Value="3">添加</asp:ListItem>
            <asp:ListItem Value="4">修改</asp:ListItem>
            <asp:ListItem Value="5">删除</asp:ListItem>
        </asp:RadioButtonList></td></tr>
        <tr><td>数据表</td><td><asp:DropDownList ID="KeyTable" runat="server" onchange="loadColumns(this.value, {});" /></td></tr>
        <tr><td>字段</td><td id="columns"></td></tr>
        <tr><td>授信域名</td><td><asp:TextBox ID="IsDomain" runat="server" /></td></tr>
        <tr><td>授信IP</td><td><asp:TextBox ID="IsIpList" runat="server" /></td></tr>
        <tr><td>固定条件</td><td><asp:TextBox ID="StaticWhere" runat="server" /></td></tr>
        <tr><td>请求方式</td><td><asp:DropDownList ID="RequestMode" runat="server">
            <asp:ListItem Value="1">GET</asp:ListItem>
            <asp:ListItem Value="2">POST</asp:ListItem>
        </asp:DropDownList></td></tr>
        <tr><td>返回条数</td><td><asp:DropDownList ID="ReturnData" runat="server">
            <asp:ListItem Value="10">10</asp:ListItem>
            <asp:ListItem Value="20">20</asp:ListItem>
            <asp:ListItem Value="50">50</asp:ListItem>
            <asp:ListItem Value="100">100</asp:ListItem>
        </asp:DropDownList></td></tr>
    </table>
    <p><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Unnamed1_Click" />
        <asp:Button ID="Button2" runat="server" Text="取消" OnClick="quxiao_Click" /></p>
    </form>
</body>
</html>
