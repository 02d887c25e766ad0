<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.SystemManage.LogList" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>系统日志 <%= logtype %></h3>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>编号</th><th>用户</th><th>IP</th><th>地址</th><th>内容</th><th>时间</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("sys_Log_ID") %></td>
                    <td><%# Server.HtmlEncode(Eval("sys_Log_Username").ToString()) %></td>
                    <td><%# Eval("sys_Log_Cli_Ip") %></td>
                    <td><%# Server.HtmlEncode(Eval("sys_Log_Url").ToString()) %></td>
                    <td><%# Server.HtmlEncode(MelnoLia.Utility.xytools.CutString(Eval("sys_Log_Logcon").ToString(), 60)) %></td>
                    <td><%# Eval("sys_Log_Addtime") %></td>
                    <td><a href="LogView.aspx?lid=<%# Eval("sys_Log_ID") %>">查看</a>
                        <a href="LogDelete.aspx?action=del&amp;lid=<%# Eval("sys_Log_ID") %>&amp;type=<%# Eval("sys_Log_Type") %>" onclick="return confirm('确定删除?');">删除</a></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <div><%= pagehtml %></div>
</asp:Content>
