<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.basiccontent.SinglePage" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>单页</title>
    <script type="text/javascript" src="../content/content.js"></script>
</head>
<body>
    <p>
        <select id="hi_p_id"><option value="0">全部栏目</option></select>
        <select id="sel_key"><option value="sp_title">标题</option><option value="sp_con">内容</option></select>
        <input type="text" id="txt_con" />
        <label><input type="checkbox" id="fitime" />添加时间</label>
        <input type="hidden" id="time_name" value="sp_AddTime" />
        <input type="date" id="txt_start_time" /> - <input type="date" id="txt_end_time" />
        <input type="button" value="搜索" onclick="search('SinglePage.aspx')" />
        <a href="SinglePage_Add.aspx">添加单页</a>
    </p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>ID</th><th>标题</th><th>栏目</th><th>添加时间</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("sp_ID") %></td>
                    <td><%# Server.HtmlEncode(Eval("sp_Title").ToString()) %></td>
                    <td><%# Server.HtmlEncode(new MelnoLia.BLL.dorbefen_CustomClass().GetCnameBycid(MelnoLia.Web.UI.ManagePagebasic.StrToIntSafe(Eval("CustomClassId")))) %></td>
                    <td><%# Eval("sp_AddTime") %></td>
                    <td><a href="SinglePage_Edit.aspx?action=edit&sp_id=<%# Eval("sp_ID") %>&from=<%= from_url %>">编辑</a>
                        <a href="SinglePage_Edit.aspx?action=del&sp_id=<%# Eval("sp_ID") %>" onclick="return confirm('确定删除?')">删除</a></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <%= pagehtml %>
    <script type="text/javascript">loadColumns('hi_p_id', 'hi_p_id', 'dorbefen_SinglePage', null, '../col/Hd_Get_CustomClass.ashx?');</script>
</body>
</html>
