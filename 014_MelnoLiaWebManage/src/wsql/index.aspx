<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.wsql.index" %>
<asp:Content ContentPlaceHolderID="planHead" runat="server">
    <script type="text/javascript" src="wsql.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="leftContent" runat="server">
    <p><a href="/Manage/Plug/PlugList.aspx">插件列表</a><br /><a href="/Manage/Plug/GenerateCode.aspx?plugid=<%= iplugid %>">生成代码</a></p>
</asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <p>插件数据表设计 (每个表自动带自增主键 id)</p>
    <div id="tables"></div>
    <p><input type="button" value="添加表" onclick="addTable('', [])" />
        <input type="button" value="保存" onclick="saveTables(<%= iplugid %>)" /> <span id="msg"></span></p>
    <script type="text/javascript">loadTables("<%= xmlFile %>");</script>
</asp:Content>
