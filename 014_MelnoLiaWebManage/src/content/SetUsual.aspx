<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Content.SetUsual" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>模型字段</title>
</head>
<body>
    <form id="f2" runat="server">
        <h3>模型字段 <a href="CustomContentList.aspx">返回模型列表</a></h3>
        <asp:HiddenField ID="hidDTID" runat="server" Value="0" OnValueChanged="hidDTID_ValueChanged" />
        <p>名称 <asp:TextBox ID="Txt_Name" runat="server" />
            类型 <asp:DropDownList ID="Ddl_Control" runat="server">
                <asp:ListItem Value="txt" Text="文本框" />
                <asp:ListItem Value="ddl" Text="下拉框" />
                <asp:ListItem Value="button" Text="单选按钮" />
            </asp:DropDownList>
            选项(逗号分隔) <asp:TextBox ID="Txt_Content" runat="server" />
            <asp:Button ID="Btn_Add" runat="server" Text="添加" OnClick="Btn_Add_Click" /></p>
        <asp:GridView ID="Gvw_Twotype" runat="server" AutoGenerateColumns="false" CellPadding="4"
            OnRowDataBound="Gvw_Twotype_RowDataBound" OnRowEditing="Gvw_Twotype_RowEditing" OnRowUpdating="Gvw_Twotype_RowUpdating"
            OnRowDeleting="Gvw_Twotype_RowDeleting" OnRowCancelingEdit="Gvw_Twotype_RowCancelingEdit" OnRowCommand="Gvw_Twotype_RowCommand">
            <Columns>
                <asp:BoundField DataField="Id" HeaderText="id" ReadOnly="true" />
                <asp:BoundField DataField="TemplateName" HeaderText="名称" />
                <asp:TemplateField HeaderText="类型">
                    <ItemTemplate><asp:DropDownList ID="Ddl_Type" runat="server" Enabled="false">
                        <asp:ListItem Value="txt" Text="文本框" /><asp:ListItem Value="ddl" Text="下拉框" /><asp:ListItem Value="button" Text="单选按钮" />
                    </asp:DropDownList></ItemTemplate>
                    <EditItemTemplate><asp:DropDownList ID="Ddl_Type" runat="server">
                        <asp:ListItem Value="txt" Text="文本框" /><asp:ListItem Value="ddl" Text="下拉框" /><asp:ListItem Value="button" Text="单选按钮" />
                    </asp:DropDownList></EditItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="Content" HeaderText="选项" />
                <asp:ButtonField ButtonType="Button" CommandName="up" Text="上移" />
                <asp:ButtonField ButtonType="Button" CommandName="down" Text="下移" />
                <asp:CommandField ButtonType="Button" ShowEditButton="true" ShowDeleteButton="true" EditText="编辑" DeleteText="删除" UpdateText="保存" CancelText="取消" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
