<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Content.ContentList" %>
<asp:Content ContentPlaceHolderID="planHead" runat="server"><script type="text/javascript" src="content.js"></script><script type="text/javascript" src="CustomContent.js"></script><script type="text/javascript" src="../Build/build.js"></script></asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>内容列表 <a href="CreateContent.aspx?dtid=<%= dtid %>">添加内容</a> <a href="CustomContentList.aspx">模型列表</a></h3>
    <div id="search">
        <input type="hidden" name="action" value="search" /><input type="hidden" name="dtid" value="<%= dtid %>" />
        栏目 <input type="hidden" id="cur_Sub" value="<%= int_cid %>" /><select id="sel_Sub" name="sel_Sub"><option value="0">全部</option></select>
        <select name="sel_key"><option value="art_title">标题</option><option value="art_con">内容</option></select>
        <input name="txt_con" />
        <label><input type="checkbox" name="fitime" value="1" />添加时间</label> <input name="txt_start_time" size="10" /> - <input name="txt_end_time" size="10" />
        <input type="button" value="搜索" onclick="getForm('ContentList.aspx', document.getElementById('search'))" />
    </div>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th><input type="checkbox" onclick="checkAll(this)" /></th><th>id</th><th>标题</th><th style="<%= Style1 %>"><%: Usual1 %></th><th style="<%= Style2 %>"><%: Usual2 %></th><th style="<%= Style3 %>"><%: Usual3 %></th><th style="<%= Style4 %>"><%: Usual4 %></th><th style="<%= Style5 %>"><%: Usual5 %></th><th style="<%= Style6 %>"><%: Usual6 %></th><th style="<%= Style7 %>"><%: Usual7 %></th><th style="<%= Style8 %>"><%: Usual8 %></th><th style="<%= Style9 %>"><%: Usual9 %></th><th style="<%= Style10 %>"><%: Usual10 %></th><th style="<%= Style11 %>"><%: Usual11 %></th><th style="<%= Style12 %>"><%: Usual12 %></th><th style="<%= Style13 %>"><%: Usual13 %></th><th style="<%= Style14 %>"><%: Usual14 %></th><th style="<%= Style15 %>"><%: Usual15 %></th><th>审核</th><th>添加时间</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server"><ItemTemplate>
        <tr>
            <td><input type="checkbox" name="listid" value="<%# Eval("ContentId") %>" /></td>
            <td><%# Eval("ContentId") %></td>
            <td><%# HttpUtility.HtmlEncode(Eval("Title")) %></td>
            <td style="<%= Style1 %>"><%# HttpUtility.HtmlEncode(Eval("Usual1")) %></td>
            <td style="<%= Style2 %>"><%# HttpUtility.HtmlEncode(Eval("Usual2")) %></td>
            <td style="<%= Style3 %>"><%# HttpUtility.HtmlEncode(Eval("Usual3")) %></td>
            <td style="<%= Style4 %>"><%# HttpUtility.HtmlEncode(Eval("Usual4")) %></td>
            <td style="<%= Style5 %>"><%# HttpUtility.HtmlEncode(Eval("Usual5")) %></td>
            <td style="<%= Style6 %>"><%# HttpUtility.HtmlEncode(Eval("Usual6")) %></td>
            <td style="<%= Style7 %>"><%# HttpUtility.HtmlEncode(Eval("Usual7")) %></td>
            <td style="<%= Style8 %>"><%# HttpUtility.HtmlEncode(Eval("Usual8")) %></td>
            <td style="<%= Style9 %>"><%# HttpUtility.HtmlEncode(Eval("Usual9")) %></td>
            <td style="<%= Style10 %>"><%# HttpUtility.HtmlEncode(Eval("Usual10")) %></td>
            <td style="<%= Style11 %>"><%# HttpUtility.HtmlEncode(Eval("Usual11")) %></td>
            <td style="<%= Style12 %>"><%# HttpUtility.HtmlEncode(Eval("Usual12")) %></td>
            <td style="<%= Style13 %>"><%# HttpUtility.HtmlEncode(Eval("Usual13")) %></td>
            <td style="<%= Style14 %>"><%# HttpUtility.HtmlEncode(Eval("Usual14")) %></td>
            <td style="<%= Style15 %>"><%# HttpUtility.HtmlEncode(Eval("Usual15")) %></td>
            <td><%# Eval("AudiTing").ToString() == "1" ? "已通过" : Eval("AudiTing").ToString() == "2" ? "未通过" : "未审核" %></td>
            <td><%# Eval("AddTime") %></td>
            <td><a href="EditContent.aspx?contentId=<%# Eval("ContentId") %>&amp;from=<%= from_url %>">编辑</a>
                <a href="EditContent.aspx?action=del&amp;ContentId=<%# Eval("ContentId") %>&amp;from=<%= from_url %>" onclick="return confirm('确定删除?')">删除</a>
                <a href="../Build/BuildItem.aspx?key_table=dorbefen_Content&amp;key_id=<%# Eval("ContentId") %>&amp;action=go" target="_blank">生成</a></td>
        </tr>
        </ItemTemplate></asp:Repeater>
    </table>
    <p>共 <%= zs %> 条 <%= pagehtml %></p>
    <p><input type="button" value="删除选中" onclick="batch('delall', 'dorbefen_Content')" />
        <input type="button" value="审核通过" onclick="batch('auditing', 'dorbefen_Content')" />
        <input type="button" value="审核不通过" onclick="batch('auditing2', 'dorbefen_Content')" />
        <input type="button" value="生成选中" onclick="buildChecked('listid', 'dorbefen_Content')" /></p>
    <script type="text/javascript">loadColumns('sel_Sub', 'cur_Sub', 'dorbefen_Content');</script>
</asp:Content>
