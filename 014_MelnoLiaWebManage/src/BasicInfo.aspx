<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.BasicInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>服务器信息</title>
</head>
<body>
    <p><%: App_UserName %> 共登录 <%= logcount %> 次, 上次登录 IP <%: sip %>, 时间 <%= stime %></p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th></th><th>总数</th><th>今日</th><th>昨日</th><th>本周</th><th>本月</th></tr>
        <tr><td>文章</td><td><%= C_art %></td><td><%= C_art1 %></td><td><%= C_art2 %></td><td><%= C_art3 %></td><td><%= C_art4 %></td></tr>
        <tr><td>图片</td><td><%= C_photoclass %></td><td><%= C_photoclass1 %></td><td><%= C_photoclass2 %></td><td><%= C_photoclass3 %></td><td><%= C_photoclass4 %></td></tr>
        <tr><td>视频</td><td><%= C_video %></td><td><%= C_video1 %></td><td><%= C_video2 %></td><td><%= C_video3 %></td><td><%= C_video4 %></td></tr>
        <tr><td>软件</td><td><%= C_soft %></td><td><%= C_soft1 %></td><td><%= C_soft2 %></td><td><%= C_soft3 %></td><td><%= C_soft4 %></td></tr>
        <tr><td>评论</td><td><%= C_discuss %></td><td><%= C_discuss1 %></td><td><%= C_discuss2 %></td><td><%= C_discuss3 %></td><td><%= C_discuss4 %></td></tr>
        <tr><td>栏目</td><td><%= C_customclass %></td><td><%= C_customclass1 %></td><td><%= C_customclass2 %></td><td><%= C_customclass3 %></td><td><%= C_customclass4 %></td></tr>
        <tr><td>资源</td><td><%= C_res %></td><td><%= C_res1 %></td><td><%= C_res2 %></td><td><%= C_res3 %></td><td><%= C_res4 %></td></tr>
        <tr><td>会员</td><td><%= C_usersinfo %></td><td><%= C_usersinfo1 %></td><td><%= C_usersinfo2 %></td><td><%= C_usersinfo3 %></td><td><%= C_usersinfo4 %></td></tr>
    </table>
    <h3>服务器信息</h3>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><td>服务器名称</td><td><asp:Label ID="lbServerName" runat="server" /></td></tr>
        <tr><td>服务器IP</td><td><asp:Label ID="lbIp" runat="server" /></td></tr>
        <tr><td>域名</td><td><asp:Label ID="lbDomain" runat="server" /></td></tr>
        <tr><td>端口</td><td><asp:Label ID="lbPort" runat="server" /></td></tr>
        <tr><td>Web服务器</td><td><asp:Label ID="lbIISVer" runat="server" /></td></tr>
        <tr><td>网站物理路径</td><td><asp:Label ID="lbPhPath" runat="server" /></td></tr>
        <tr><td>操作系统</td><td><asp:Label ID="lbOperat" runat="server" /></td></tr>
        <tr><td>系统目录</td><td><asp:Label ID="lbSystemPath" runat="server" /></td></tr>
        <tr><td>脚本超时</td><td><asp:Label ID="lbTimeOut" runat="server" /></td></tr>
        <tr><td>语言</td><td><asp:Label ID="lbLan" runat="server" /></td></tr>
        <tr><td>.NET版本</td><td><asp:Label ID="lbAspnetVer" runat="server" /></td></tr>
        <tr><td>服务器时间</td><td><asp:Label ID="lbCurrentTime" runat="server" /></td></tr>
        <tr><td>IE版本</td><td><asp:Label ID="lbIEVer" runat="server" /></td></tr>
        <tr><td>开机运行时长</td><td><asp:Label ID="lbServerLastStartToNow" runat="server" /></td></tr>
        <tr><td>逻辑驱动器</td><td><asp:Label ID="lbLogicDriver" runat="server" /></td></tr>
        <tr><td>CPU数量</td><td><asp:Label ID="lbCpuNum" runat="server" /></td></tr>
        <tr><td>CPU类型</td><td><asp:Label ID="lbCpuType" runat="server" /></td></tr>
        <tr><td>进程内存</td><td><asp:Label ID="lbMemory" runat="server" /></td></tr>
        <tr><td>托管内存</td><td><asp:Label ID="lbMemoryPro" runat="server" /></td></tr>
        <tr><td>工作集</td><td><asp:Label ID="lbMemoryNet" runat="server" /></td></tr>
        <tr><td>Session数量</td><td><asp:Label ID="lbSessionNum" runat="server" /></td></tr>
        <tr><td>SessionID</td><td><asp:Label ID="lbSession" runat="server" /></td></tr>
        <tr><td>运行用户</td><td><asp:Label ID="lbUser" runat="server" /></td></tr>
    </table>
</body>
</html>
