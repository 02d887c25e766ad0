<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.basiccontent.soft" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>软件</title>
    <script type="text/javascript" src="../content/content.js"></script>
</head>
<body>
    <p>
        <select id="hi_p_id"><option value="0">全部栏目</option></select>
        <select id="sel_key"><option value="s_name">名称</option><option value="s_con">内容</option><option value="s_uid">会员</option></select>
        <input type="text" id="txt_con" />
        <label><input type="checkbox" id="fitime" />添加时间</label>
        <input type="hidden" id="time_name" value="s_AddTime" />
        <input type="date" id="txt_start_time" /> - <input type="date" id="txt_end_time" />
        <input type="button" value="搜索" onclick="search('soft.aspx')" />
        <a href="soft_add.aspx">添加软件</a>
    </p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th><input type="checkbox" onclick="checkAll(this)" /></th><th>ID</th><th>名称</th><th>大小</th><th>栏目</th><th>审核</th><th>添加时间</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate>
                <tr>
                    <td><input type="checkbox" name="listid" value="<%# Eval("s_ID") %>" /></td>
                    <td><%# Eval("s_ID") %></td>
                    <td><%# Server.HtmlEncode(Eval("s_Title").ToString()) %></td>
                    <td><%# Server.HtmlEncode(Eval("s_Size").ToString()) %></td>
                    <td><%# Server.HtmlEncode(new MelnoLia.BLL.dorbefen_CustomClass().GetCnameBycid(MelnoLia.Web.UI.ManagePagebasic.StrToIntSafe(Eval("CustomClassId")))) %></td>
                    <td><%# Eval("s_AudiTing").ToString() == "1" ? "已通过" : Eval("s_AudiTing").ToString() == "2" ? "未通过" : "未审核" %></td>
                    <td><%# Eval("s_AddTime") %></td>
                    <td><a href="soft_edit.aspx?action=edit&sid=<%# Eval("s_ID") %>&from=<%= from_url %>">编辑</a>
                        <a href="soft_edit.aspx?action=del&sid=<%# Eval("s_ID") %>" onclick="return confirm('确定删除?')">删除</a></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p>
        <input type="button" value="删除选中" onclick="batch('delall', 'dorbefen_Soft')" />
        <input type="button" value="审核通过" onclick="batch('auditing', 'dorbefen_Soft')" />
        <input type="button" value="审核不通过" onclick="batch('auditing2', 'dorbefen_Soft')" />
    </p>
    <%= pagehtml %>
    <script type="text/javascript">loadColumns('hi_p_id', 'hi_p_id', 'dorbefen_Soft', null, '../col/Hd_Get_CustomClass.ashx?');</script>
</body>
</html>
