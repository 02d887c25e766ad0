<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.user.u_admin_list" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>管理员</title>
</head>
<body>
    <h3>管理员</h3>
    <p><a href="add_u_admin.aspx">添加管理员</a> <a href="rev_password.aspx">修改密码</a></p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>编号</th><th>用户名</th><th>状态</th><th>添加时间</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server"><ItemTemplate>
        <tr>
            <td><%# Eval("adm_ID") %></td>
            <td><%# HttpUtility.HtmlEncode(Eval("adm_UName")) %></td>
            <td><%# MelnoLia.Utility.SafeConvert.ToBoolen(Eval("adm_Unlock")) ? "正常" : "锁定" %></td>
            <td><%# Eval("adm_AddTime") %></td>
            <td><a href="edit_u_admin.aspx?aid=<%# Eval("adm_ID") %>">编辑</a>
                <form method="post" action="edit_u_admin.aspx?action=del&amp;aid=<%# Eval("adm_ID") %>" style="display:inline" onsubmit="return confirm('确定删除此管理员?')"><input type="submit" value="删除" /></form></td>
        </tr>
        </ItemTemplate></asp:Repeater>
    </table>
</body>
</html>
