<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Template.TemLanguageAdd" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加模板语言</title>
</head>
<body>
    <h3>添加模板语言</h3>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hidTemId" runat="server" />
        <table>
            <tr><td>中文</td><td><asp:TextBox ID="txtChineseValue" runat="server" /></td></tr>
            <tr><td>繁体中文</td><td><asp:TextBox ID="txtTraditionalChineseValue" runat="server" /></td></tr>
            <tr><td>英文</td><td><asp:TextBox ID="txtEnglishValue" runat="server" /></td></tr>
            <tr><td>日文</td><td><asp:TextBox ID="txtJapaneseValue" runat="server" /></td></tr>
            <tr><td>韩文</td><td><asp:TextBox ID="txtKoreanValue" runat="server" /></td></tr>
            <tr><td>其他</td><td><asp:TextBox ID="txtOtherValue" runat="server" /></td></tr>
        </table>
        <p><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" /> <asp:Button ID="btnCancle" runat="server" Text="取消" OnClick="btnCancle_Click" /></p>
    </form>
</body>
</html>
