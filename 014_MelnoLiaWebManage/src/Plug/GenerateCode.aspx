<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Plug.GenerateCode" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>生成代码</title>
    <script type="text/javascript" src="plug.js"></script>
    <script type="text/javascript">
        function moveTables(from, to) {
            var a = document.getElementById(from), b = document.getElementById(to);
            for (var i = a.options.length - 1; i >= 0; i--) {
                if (a.options[i].selected) { b.appendChild(a.options[i]); }
            }
        }
        // the chosen tables and pages go to Ajax/action.aspx?action=GenerateCode, which reports in the frame
        function generate() {
            var sel = document.getElementById("ListBox_SelectTables"), tables = [], acts = [];
            for (var i = 0; i < sel.options.length; i++) tables.push(sel.options[i].value);
            document.getElementById("HiddenField_SelectTables").value = tables.join(",");
            var cks = document.getElementsByName("ck_action");
            for (var j = 0; j < cks.length; j++) if (cks[j].checked) acts.push(cks[j].value);
            if (tables.length == 0 || acts.length == 0) { alert("请选择表和要生成的页面"); return; }
            runInFrame("Ajax/action.aspx?action=GenerateCode&HiddenField_SelectTables=" + encodeURIComponent(tables.join(","))
                + "&ck_action=" + acts.join(",") + "&sel_tem=" + document.getElementById("sel_tem").value
                + "&hidPlug=" + encodeURIComponent(document.getElementById("hidPlug").value)
                + "&hidPlugId=" + document.getElementById("hidPlugId").value);
        }
    </script>
</head>
<body>
    <p><a href="PlugList.aspx">插件列表</a></p>
    <form id="Form2" runat="server">
        <asp:HiddenField ID="hidPlug" runat="server" />
        <asp:HiddenField ID="hidPlugId" runat="server" />
        <asp:HiddenField ID="HiddenField_AccountId" runat="server" />
        <asp:HiddenField ID="HiddenField_SelectTables" runat="server" />
        <table>
            <tr><td>插件的表<br /><asp:ListBox ID="ListBox_Tables" runat="server" SelectionMode="Multiple" Rows="8" Width="180" /></td>
                <td><input type="button" value="&gt;&gt;" onclick="moveTables('ListBox_Tables','ListBox_SelectTables')" /><br />
                    <input type="button" value="&lt;&lt;" onclick="moveTables('ListBox_SelectTables','ListBox_Tables')" /></td>
                <td>生成的表<br /><asp:ListBox ID="ListBox_SelectTables" runat="server" SelectionMode="Multiple" Rows="8" Width="180" /></td></tr>
        </table>
        <p>页面:
            <label><input type="checkbox" name="ck_action" value="1" checked="checked" />添加</label>
            <label><input type="checkbox" name="ck_action" value="2" checked="checked" />修改</label>
            <label><input type="checkbox" name="ck_action" value="3" checked="checked" />删除</label>
            <label><input type="checkbox" name="ck_action" value="4" checked="checked" />列表</label>
            <label><input type="checkbox" name="ck_action" value="5" checked="checked" />查看</label></p>
        <p>代码模板: <select id="sel_tem"><option value="prilenor-basic">prilenor-basic</option></select></p>
        <input type="button" value="生成代码" onclick="generate()" /> <span id="progress"></span>
    </form>
    <iframe id="work" width="1" height="1" frameborder="0"></iframe>
</body>
</html>
