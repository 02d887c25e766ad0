<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.ext.view_froi" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>选择表单元素</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>表单元素 <asp:DropDownList ID="DropDownList1" runat="server" />
            <input type="button" value="选用" onclick="choose()" /></p>
        <p><a href="../FromInit/froi_list.aspx" target="_blank">管理表单元素</a></p>
    </form>
    <script type="text/javascript">
        // Hands the chosen element to the field row ?ele= of the opener's form.
        function choose() {
            var s = document.getElementById("<%= DropDownList1.ClientID %>");
            if (s.selectedIndex < 0) return;
            window.opener.setElement(<%= MelnoLia.Utility.xytools.StringToInt(Request.QueryString["ele"], 1) %>, s.value, s.options[s.selectedIndex].text);
            window.close();
        }
    </script>
</body>
</html>
