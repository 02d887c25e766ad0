<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.FromInit.froi_list" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>表单元素</title>
    <script type="text/javascript" src="froi.js"></script>
</head>
<body>
    <h3>表单元素</h3>
    <p><a href="froi_add.aspx">添加表单元素</a> | <a href="../ext/ext_type.aspx">扩展字段</a></p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>ID</th><th>名称</th><th>类型</th><th>值</th><th>添加时间</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("froi_ID") %></td><td><%# HttpUtility.HtmlEncode(Eval("froi_Name").ToString()) %></td>
                    <td><script type="text/javascript">document.write(froiTypes[<%# MelnoLia.Utility.xytools.StringToInt(Eval("froi_Fro_Id").ToString(), 0) %>] || "");</script></td>
                    <td><%# HttpUtility.HtmlEncode(Eval("froi_Val").ToString()) %></td><td><%# Eval("froi_AddTime") %></td>
                    <td><a href="froi_edit.aspx?action=del&amp;fid=<%# Eval("froi_ID") %>" onclick="return confirm('确定删除?')">删除</a></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
</body>
</html>
