<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.API.DataInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>接口详情</title>
</head>
<body>
    <h3>接口详情</h3>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><td>Id</td><td><asp:Label ID="lblId" runat="server" /></td></tr>
        <tr><td>Name</td><td><asp:Label ID="lblName" runat="server" /></td></tr>
        <tr><td>EnName</td><td><asp:Label ID="lblEnName" runat="server" /></td></tr>
        <tr><td>Con</td><td><asp:Label ID="lblCon" runat="server" /></td></tr>
        <tr><td>UseType</td><td><asp:Label ID="lblUseType" runat="server" /></td></tr>
        <tr><td>KeyTable</td><td><asp:Label ID="lblKeyTable" runat="server" /></td></tr>
        <tr><td>ShowColum</td><td><asp:Label ID="lblShowColum" runat="server" /></td></tr>
        <tr><td>InputColum</td><td><asp:Label ID="lblInputColum" runat="server" /></td></tr>
        <tr><td>IsDomain</td><td><asp:Label ID="lblIsDomain" runat="server" /></td></tr>
        <tr><td>IsIpList</td><td><asp:Label ID="lblIsIpList" runat="server" /></td></tr>
        <tr><td>StaticWhere</td><td><asp:Label ID="lblStaticWhere" runat="server" /></td></tr>
        <tr><td>RequestMode</td><td><asp:Label ID="lblRequestMode" runat="server" /></td></tr>
        <tr><td>CallInt</td><td><asp:Label ID="lblCallInt" runat="server" /></td></tr>
        <tr><td>NoRepeatColumList</td><td><asp:Label ID="lblNoRepeatColumList" runat="server" /></td></tr>
        <tr><td>NoDataCoumList</td><td><asp:Label ID="lblNoDataCoumList" runat="server" /></td></tr>
        <tr><td>ReturnData</td><td><asp:Label ID="lblReturnData" runat="server" /></td></tr>
        <tr><td>AdminId</td><td><asp:Label ID="lblAdminId" runat="server" /></td></tr>
        <tr><td>AddTime</td><td><asp:Label ID="lblAddTime" runat="server" /></td></tr>
        <tr><td>UpTime</td><td><asp:Label ID="lblUpTime" runat="server" /></td></tr>
    </table>
    <p><a href="DataViewCode.aspx?id=<%= strid %>">调用代码</a> <a href="DataList.aspx">返回列表</a></p>
</body>
</html>
