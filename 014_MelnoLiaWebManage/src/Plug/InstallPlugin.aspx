<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Plug.InstallPlugin" %>
<asp:Content ContentPlaceHolderID="planHead" runat="server">
    <script type="text/javascript" src="plug.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="leftContent" runat="server">
    <p><a href="PlugList.aspx">插件列表</a><br /><a href="InstallPlugin.aspx">安装插件</a><br /><a href="DesignPlug.aspx">设计插件</a></p>
</asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <p>上传插件包(zip,内含 info.xml、menu.xml、init.sql):</p>
    <iframe src="/Manage/_minupload/UpLoad.aspx?p=plug&amp;type=zip&amp;israndom=1" width="500" height="60" frameborder="0"></iframe>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>编号</th><th>安装包</th><th>状态</th><th>上传时间</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("Id") %></td>
                    <td><%# Eval("DirPath") %></td>
                    <td><%# GetIsSetUp(Eval("IsSetUp").ToString()) %></td>
                    <td><%# Eval("AddTime") %></td>
                    <td><a href="ActionSetUp.aspx?id=<%# Eval("Id") %>">安装</a>
                        <a href="javascript:void(0)" onclick="delSetUpPack(<%# Eval("Id") %>)">删除</a></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
</asp:Content>
