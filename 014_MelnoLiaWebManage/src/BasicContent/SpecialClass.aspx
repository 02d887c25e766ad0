<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.BasicContent.SpecialClass" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>专题子类</title>
    <script type="text/javascript" src="../content/content.js"></script>
</head>
<body>
    <h3>专题: <%: strSpecialName %></h3>
    <p>
        <input type="hidden" id="hi_p_id" value="<%: strSpecialId %>" />
        <select id="sel_key"><option value="spec_Name">子类名称</option></select>
        <input type="text" id="txt_con" />
        <label><input type="checkbox" id="fitime" />添加时间</label>
        <input type="hidden" id="time_name" value="spec_AddTime" />
        <input type="date" id="txt_start_time" /> - <input type="date" id="txt_end_time" />
        <input type="button" value="搜索" onclick="search('SpecialClass.aspx')" />
        <a href="SpecialClass_Add.aspx?spe_id=<%: strSpecialId %>">添加子类</a> <a href="Special.aspx">返回专题</a>
    </p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>ID</th><th>子类名称</th><th>添加时间</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("spec_ID") %></td>
                    <td><%# Server.HtmlEncode(Eval("spec_Name").ToString()) %></td>
                    <td><%# Eval("spec_AddTime") %></td>
                    <td><a href="SpecialClass_Edit.aspx?action=edit&spec_id=<%# Eval("spec_ID") %>&from=<%= from_url %>">编辑</a></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <%= pagehtml %>
</body>
</html>
