<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.BasicContent.Special" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>专题</title>
    <script type="text/javascript" src="../content/content.js"></script>
</head>
<body>
    <p>
        <select id="hi_p_id"><option value="0">全部栏目</option></select>
        <select id="sel_key"><option value="spe_Title">标题</option><option value="spe_Reading">导读</option><option value="spe_Uid">会员</option></select>
        <input type="text" id="txt_con" />
        <label><input type="checkbox" id="fitime" />添加时间</label>
        <input type="hidden" id="time_name" value="spe_AddTime" />
        <input type="date" id="txt_start_time" /> - <input type="date" id="txt_end_time" />
        <input type="button" value="搜索" onclick="search('Special.aspx')" />
        <a href="Special_Add.aspx">添加专题</a>
    </p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th><input type="checkbox" onclick="checkAll(this)" /></th><th>ID</th><th>专题</th><th>栏目</th><th>审核</th><th>添加时间</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate>
                <tr>
                    <td><input type="checkbox" name="listid" value="<%# Eval("spe_ID") %>" /></td>
                    <td><%# Eval("spe_ID") %></td>
                    <td><%# Server.HtmlEncode(Eval("spe_Title").ToString()) %></td>
                    <td><%# Server.HtmlEncode(new MelnoLia.BLL.dorbefen_CustomClass().GetCnameBycid(MelnoLia.Web.UI.ManagePagebasic.StrToIntSafe(Eval("CustomClassId")))) %></td>
                    <td><%# Eval("spe_AudiTing").ToString() == "1" ? "已通过" : Eval("spe_AudiTing").ToString() == "2" ? "未通过" : "未审核" %></td>
                    <td><%# Eval("spe_AddTime") %></td>
                    <td><a href="SpecialClass.aspx?spe_id=<%# Eval("spe_ID") %>">子类</a>
                        <a href="Special_Edit.aspx?action=edit&sid=<%# Eval("spe_ID") %>&from=<%= from_url %>">编辑</a>
                        <a href="Special_Edit.aspx?action=del&sid=<%# Eval("spe_ID") %>" onclick="return confirm('确定删除?')">删除</a></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p>
        <input type="button" value="删除选中" onclick="batch('delall', 'dorbefen_Special')" />
        <input type="button" value="审核通过" onclick="batch('auditing', 'dorbefen_Special')" />
        <input type="button" value="审核不通过" onclick="batch('auditing2', 'dorbefen_Special')" />
    </p>
    <%= pagehtml %>
    <script type="text/javascript">loadColumns('hi_p_id', 'hi_p_id', 'dorbefen_Special', null, '../col/Hd_Get_CustomClass.ashx?');</script>
</body>
</html>
