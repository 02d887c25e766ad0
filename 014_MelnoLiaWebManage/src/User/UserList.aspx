<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.User.UserList" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>会员列表</h3>
    <p><a href="UserEdit.aspx">添加会员</a></p>
    <p><select id="sel_key"><option value="1">用户名</option><option value="2">真实姓名</option></select>
        <input type="text" id="txt_con" />
        <button type="button" onclick="location.href = 'UserList.aspx?action=search&sel_key=' + document.getElementById('sel_key').value
            + '&txt_con=' + encodeURIComponent(document.getElementById('txt_con').value)">搜索</button></p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>编号</th><th>用户名</th><th>真实姓名</th><th>邮箱</th><th>注册时间</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server"><ItemTemplate>
        <tr>
            <td><%# Eval("ui_ID") %></td>
            <td><%# HttpUtility.HtmlEncode(Eval("ui_Name")) %></td>
            <td><%# HttpUtility.HtmlEncode(Eval("ui_TrueName")) %></td>
            <td><%# HttpUtility.HtmlEncode(Eval("ui_Email")) %></td>
            <td><%# Eval("ui_AddTime") %></td>
            <td><a href="UserMore.aspx?uid=<%# Eval("ui_ID") %>">详情</a>
                <a href="UserEdit.aspx?uid=<%# Eval("ui_ID") %>">编辑</a>
                <a href="UserDelete.aspx?action=del&amp;uid=<%# Eval("ui_ID") %>" onclick="return confirm('确定删除此会员?')">删除</a></td>
        </tr>
        </ItemTemplate></asp:Repeater>
    </table>
    <p>共 <%= item_zs %> 个会员</p>
    <%= pagehtml %>
</asp:Content>
