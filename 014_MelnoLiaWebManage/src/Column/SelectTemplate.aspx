<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Column.SelectTemplate" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>选择模板</h3>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>模板</th><th>文件</th><th>内容表</th><th>类型</th><th></th></tr>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("Acon") %></td><td><%# Eval("FilePath") %></td><td><%# Eval("ConTable") %></td><td><%# Eval("TYPE") %></td>
                    <td><a href="#" data-path="<%# Eval("FilePath") %>" data-guid="<%# Eval("Guid") %>" onclick="return pick(this)">选择</a></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <script type="text/javascript">
        // Writes the chosen template into the opener's field (?ele=): its file path, and its GUID into hid_ + ele.
        function pick(a) {
            var d = window.opener.document, ele = "<%= HttpUtility.JavaScriptStringEncode(elename) %>";
            d.getElementsByName(ele)[0].value = a.getAttribute("data-path");
            d.getElementsByName("hid_" + ele)[0].value = a.getAttribute("data-guid");
            window.close();
            return false;
        }
    </script>
</asp:Content>
