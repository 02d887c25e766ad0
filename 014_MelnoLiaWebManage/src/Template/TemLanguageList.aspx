<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Template.TemLanguageList" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>模板语言</title>
</head>
<body>
    <h3>模板语言</h3>
    <p><a href="tem_list.aspx">模板列表</a></p>
    <form id="form1" runat="server">
        <p><asp:Button ID="Button1" runat="server" Text="添加" OnClick="btnAdd_Click" />
            中文 <asp:TextBox ID="txtKeyword" runat="server" /> <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></p>
        <asp:GridView ID="gridView" runat="server" AutoGenerateColumns="false" DataKeyNames="Id" AllowPaging="true" PageSize="20"
            OnPageIndexChanging="gridView_PageIndexChanging" OnRowCreated="gridView_OnRowCreated" OnRowDataBound="gridView_RowDataBound" OnRowDeleting="gridView_RowDeleting">
            <Columns>
                <asp:TemplateField><ItemTemplate><asp:CheckBox ID="DeleteThis" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="Id" HeaderText="ID" />
                <asp:BoundField DataField="TemId" HeaderText="模板" />
                <asp:BoundField DataField="ChineseValue" HeaderText="中文" />
                <asp:BoundField DataField="TraditionalChineseValue" HeaderText="繁体" />
                <asp:BoundField DataField="EnglishValue" HeaderText="英文" />
                <asp:BoundField DataField="JapaneseValue" HeaderText="日文" />
                <asp:BoundField DataField="KoreanValue" HeaderText="韩文" />
                <asp:BoundField DataField="OtherValue" HeaderText="其他" />
                <asp:HyperLinkField DataNavigateUrlFields="Id" DataNavigateUrlFormatString="TemLanguageEdit.aspx?id={0}" Text="修改" />
                <asp:TemplateField><ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete" Text="删除" /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <p><asp:Button ID="btnDelete" runat="server" Text="删除所选" OnClick="btnDelete_Click" /></p>
    </form>
</body>
</html>
