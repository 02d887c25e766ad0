<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Plug.PlugCall" %>
<asp:Content ContentPlaceHolderID="leftContent" runat="server">
    <p><a href="PlugList.aspx">插件列表</a></p>
</asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <p>在模板中调用插件 <b><%= plug_name %></b>:</p>
    <pre><%= Server.HtmlEncode("<!--temr--><plug name=\"" + plug_name + "\" mode=\"0\"></plug><!--endtemr-->") %>

<%= Server.HtmlEncode("<!--temr--><plug name=\"" + plug_name + "\" item=\"菜单名称\" mode=\"1\"></plug><!--endtemr-->") %></pre>
    <p>不写 item 时显示插件的起始页; item 为插件菜单的名称,显示该菜单的页面。mode="0" 取页面输出, mode="1" 读取页面文件并解析其中的标签。</p>
    <p>说明:</p>
    <pre><%= Server.HtmlEncode(plug_sm ?? "") %></pre>
</asp:Content>
