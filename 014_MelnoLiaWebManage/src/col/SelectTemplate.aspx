<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Col.SelectTemplate" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>选择模板</title>
</head>
<body>
    <h3>选择模板</h3>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>模板</th><th>文件</th><th>内容表</th><th>类型</th><th></th></tr>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("tem_Acon") %></td><td><%# Eval("tem_FilePath") %></td><td><%# Eval("tem_ConTable") %></td><td><%# Eval("tem_Type") %></td>
                    <td><a href="#" data-path="<%# Eval("tem_FilePath") %>" onclick="return pick(this)">选择</a></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <script type="text/javascript">
        // Writes the chosen template's file path into the opener's field named by ?ele=.
        function pick(a) {
            var ele = "<%= HttpUtility.JavaScriptStringEncode(Request.QueryString["ele"] ?? "") %>";
            window.opener.document.getElementsByName(ele)[0].value = a.getAttribute("data-path");
            window.close();
            return false;
        }
    </script>
</body>
</html>
