<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Templates.TemplateInstallation" %>
<asp:Content ContentPlaceHolderID="planHead" runat="server">
    <script type="text/javascript" src="templates.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <p>上传模板包(zip, 含 init.xml、list.xml 和模板文件):</p>
    <iframe src="../_minupload/UpLoad.aspx?p=template&amp;type=zip&amp;israndom=1&amp;id=0" style="width: 500px; height: 60px; border: 0"></iframe>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>ID</th><th>模板包</th><th>状态</th><th>上传时间</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("Id") %></td>
                    <td><%# HttpUtility.HtmlEncode(Eval("DirPath", "{0}")) %></td>
                    <td><%# GetIsSetUp(Eval("IsSetUp", "{0}")) %></td>
                    <td><%# Eval("AddTime") %></td>
                    <td>
                        <a href="ActionSetUp.aspx?id=<%# Eval("Id") %>">安装</a>
                        | <a href="SetUpLog.aspx?id=<%# Eval("Id") %>">日志</a>
                        | <a href="javascript:templateAction('action=del_setuppacktem&id=<%# Eval("Id") %>', '确定删除此模板包?')">删除</a>
                    </td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
</asp:Content>
