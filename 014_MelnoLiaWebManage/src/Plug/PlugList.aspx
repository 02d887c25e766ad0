<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Plug.PlugList" %>
<asp:Content ContentPlaceHolderID="planHead" runat="server">
    <script type="text/javascript" src="plug.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="leftContent" runat="server">
    <p><a href="PlugList.aspx">插件列表</a><br /><a href="InstallPlugin.aspx">安装插件</a><br /><a href="DesignPlug.aspx">设计插件</a><br /><a href="PluginTutorial.aspx">插件教程</a></p>
</asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <p>已安装插件: <%= plug_count %></p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>插件</th><th>英文名</th><th>作者</th><th>说明</th><th>操作</th></tr>
        <asp:Repeater ID="repList" runat="server">
            <ItemTemplate>
                <tr>
                    <td><a href="PlugAdmin.aspx?id=<%# Eval("Id") %>" target="_blank"><%# Eval("PlugName") %></a></td>
                    <td><%# Eval("PlugNameEn") %></td>
                    <td><%# Eval("Author") %></td>
                    <td><%# Eval("Con") %></td>
                    <td>
                        <a href="PlugAdmin.aspx?id=<%# Eval("Id") %>" target="_blank">后台</a>
                        <a href="DesignPlug.aspx?plugid=<%# Eval("Id") %>">设计</a>
                        <a href="/Manage/wsql/index.aspx?plugid=<%# Eval("Id") %>">设计表</a>
                        <a href="../WebExplorer/Index.aspx?action=plug&amp;id=<%# Eval("Id") %>" target="_blank">文件</a>
                        <a href="GenerateCode.aspx?plugid=<%# Eval("Id") %>">生成代码</a>
                        <a href="PlugMenu.aspx?id=<%# Eval("Id") %>">菜单</a>
                        <a href="PlugPack.aspx?plugid=<%# Eval("Id") %>">打包</a>
                        <a href="PlugCall.aspx?plugid=<%# Eval("Id") %>">调用</a>
                        <a href="Debugging.aspx?plugid=<%# Eval("Id") %>" target="_blank">调试</a>
                        <a href="javascript:void(0)" onclick="xiezai(<%# Eval("Id") %>)">卸载</a>
                    </td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
</asp:Content>
