<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Column.ColumnList" %>
<asp:Content ContentPlaceHolderID="planHead" runat="server">
    <style type="text/css">
        .btn-group { position: relative; }
        .dropdown-menu { display: none; position: absolute; background: #fff; border: 1px solid #ccc; list-style: none; margin: 0; padding: 4px; z-index: 10; }
        .btn-group.open .dropdown-menu { display: block; }
    </style>
</asp:Content>
<asp:Content ContentPlaceHolderID="leftContent" runat="server">
    <p><a href="ColumnList.aspx">栏目列表</a></p>
    <p><a href="ColumnCreate.aspx">添加栏目</a></p>
</asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <p>当前模板: <%= TemplateGroup %></p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th></th><th>栏目名称</th><th>操作</th><th>内容类型</th><th>静态地址</th><th>模板</th></tr>
        <%= strHTML %>
    </table>
    <script type="text/javascript">
        // Row actions: the menu button opens its list; delete asks first.
        var toggles = document.querySelectorAll(".dropdown-toggle");
        for (var i = 0; i < toggles.length; i++) {
            toggles[i].onclick = function () { this.parentNode.className = /open/.test(this.parentNode.className) ? "btn-group" : "btn-group open"; return false; };
        }
        function del(id, name) {
            if (confirm("确定删除栏目 " + name + "?")) location.href = "ColumnEdit.aspx?action=del&cid=" + id;
        }
    </script>
</asp:Content>
