<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Content.SinglePageList" %>
<asp:Content ContentPlaceHolderID="planHead" runat="server"><script type="text/javascript" src="content.js"></script></asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <p>
        <select id="hi_p_id"><option value="0">全部栏目</option></select>
        <select id="sel_key"><option value="sp_title">标题</option><option value="sp_con">内容</option></select>
        <input type="text" id="txt_con" />
        <label><input type="checkbox" id="fitime" />添加时间</label>
        <input type="hidden" id="time_name" value="sp_AddTime" />
        <input type="date" id="txt_start_time" /> - <input type="date" id="txt_end_time" />
        <input type="button" value="搜索" onclick="search('SinglePageList.aspx')" />
        <a href="SinglePageCreat.aspx">添加单页</a>
    </p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th><input type="checkbox" onclick="checkAll(this)" /></th><th>ID</th><th>标题</th><th>栏目</th><th>添加时间</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate>
                <tr>
                    <td><input type="checkbox" name="listid" value="<%# Eval("sp_ID") %>" /></td>
                    <td><%# Eval("sp_ID") %></td>
                    <td><%# Server.HtmlEncode(Eval("sp_Title").ToString()) %></td>
                    <td><%# MelnoLia.Basic.ColumnServer.GetColunNameByid(MelnoLia.Utility.SafeConvert.ToInt(Eval("sp_CustomClassId"))) %></td>
                    <td><%# Eval("sp_AddTime") %></td>
                    <td><a href="SinglePageEdit.aspx?action=edit&sp_id=<%# Eval("sp_ID") %>&from=<%= from_url %>">编辑</a>
                        <a href="SinglePageEdit.aspx?action=del&sp_id=<%# Eval("sp_ID") %>&from=<%= from_url %>" onclick="return confirm('确定删除?')">删除</a></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p><input type="button" value="删除选中" onclick="batch('delall', 'dorbefen_SinglePage')" /></p>
    <%= pagehtml %>
    <script type="text/javascript">loadColumns('hi_p_id', 'hi_p_id', 'dorbefen_SinglePage');</script>
</asp:Content>
