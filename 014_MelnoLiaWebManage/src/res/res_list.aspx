<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.res.res_list" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>资源</title>
</head>
<body>
    <h3>资源</h3>
    <p><a href="res_up.aspx">上传资源</a></p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>编号</th><th>文件名</th><th>地址</th><th>添加时间</th></tr>
        <asp:Repeater ID="R1" runat="server"><ItemTemplate>
        <tr>
            <td><%# Eval("res_ID") %></td>
            <td><%# HttpUtility.HtmlEncode(Eval("res_FileName")) %></td>
            <td><a href="<%# ResolveUrl("~/user_upfile/") + HttpUtility.HtmlAttributeEncode(Eval("res_Url").ToString()) %>" target="_blank"><%# HttpUtility.HtmlEncode(Eval("res_Url")) %></a></td>
            <td><%# Eval("res_AddTime") %></td>
        </tr>
        </ItemTemplate></asp:Repeater>
    </table>
</body>
</html>
