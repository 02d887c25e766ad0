<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Template.TemLanguageEdit" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改模板语言</title>
</head>
<body>
    <h3>修改模板语言 <asp:Label ID="lblId" runat="server" /></h3>
    <form id="form1" runat="server">
        <table>
            <tr><td>模板</td><td><asp:TextBox ID="txtTemId" runat="server" /></td></tr>
            <tr><td>中文</td><td><asp:TextBox ID="txtChineseValue" runat="server" /></td></tr>
            <tr><td>繁体中文</td><td><asp:TextBox ID="txtTraditionalChineseValue" runat="server" /></td></tr>
            <tr><td>英文</td><td><asp:TextBox ID="txtEnglishValue" runat="server" /></td></tr>
            <tr><td>日文</td><td><asp:TextBox ID="txtJapaneseValue" runat="server" /></td></tr>
            <tr><td>韩文</td><td><asp:TextBox ID="txtKoreanValue" runat="server" /></td></tr>
            <tr><td>其他</td><td><asp:TextBox ID="txtOtherValue" runat="server" /></td></tr>
            <tr><td>用户</td><td><asp:TextBox ID="txtUid" runat="server" /></td></tr>
            <tr><td>更新时间</td><td><asp:TextBox ID="txtUpTime" runat="server" /></td></tr>
            <tr><td>添加时间</td><td><asp:TextBox ID="txtAddTime" runat="server" /></td></tr>
        </table>
        <p><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" /> <asp:Button ID="btnCancle" runat="server" Text="取消" OnClick="btnCancle_Click" /></p>
    </form>
</body>
</html>
