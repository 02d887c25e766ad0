<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Index" %>
<asp:Content ContentPlaceHolderID="leftContent" runat="server">
    <p>欢迎, <%= App_UserName %></p>
    <p>登录次数: <%= logcount %><br />上次登录IP: <%= sip %><br />上次登录时间: <%= stime %></p>
    <p>系统版本: <%= sysversion %></p>
    <p id="upinfo"></p>
    <script type="text/javascript">
        // The update check (ajax/item.aspx?action=upcom): [{isup, v, t, d}]; no answer from the update server, nothing shown.
        (function () {
            var x = new XMLHttpRequest();
            x.open('GET', '/Manage/ajax/item.aspx?action=upcom', true);
            x.onload = function () {
                if (x.status != 200) return;
                var u = JSON.parse(x.responseText)[0], p = document.getElementById('upinfo');
                if (u.isup != '1') { p.textContent = u.t; return; }
                p.textContent = '新版本: ' + u.v + ' ' + u.t + ' ';
                var a = p.appendChild(document.createElement('a'));
                a.href = u.d;
                a.textContent = '下载';
            };
            x.send();
        })();
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th></th><th>总数</th><th>今天</th><th>昨天</th><th>本周</th><th>本月</th></tr>
        <tr><td>文章</td><td><%= C_art %></td><td><%= C_art1 %></td><td><%= C_art2 %></td><td><%= C_art3 %></td><td><%= C_art4 %></td></tr>
        <tr><td>评论</td><td><%= C_discuss %></td><td><%= C_discuss1 %></td><td><%= C_discuss2 %></td><td><%= C_discuss3 %></td><td><%= C_discuss4 %></td></tr>
        <tr><td>栏目</td><td><%= C_customclass %></td><td><%= C_customclass1 %></td><td><%= C_customclass2 %></td><td><%= C_customclass3 %></td><td><%= C_customclass4 %></td></tr>
        <tr><td>资源</td><td><%= C_res %></td><td><%= C_res1 %></td><td><%= C_res2 %></td><td><%= C_res3 %></td><td><%= C_res4 %></td></tr>
        <tr><td>会员</td><td><%= C_usersinfo %></td><td><%= C_usersinfo1 %></td><td><%= C_usersinfo2 %></td><td><%= C_usersinfo3 %></td><td><%= C_usersinfo4 %></td></tr>
    </table>
</asp:Content>
