<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.basiccontent.video" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>视频</title>
    <script type="text/javascript" src="../content/content.js"></script>
</head>
<body>
    <p>
        <select id="hi_p_id"><option value="0">全部栏目</option></select>
        <select id="sel_key"><option value="v_Title">标题</option><option value="v_Con">内容</option><option value="v_Uid">会员</option></select>
        <input type="text" id="txt_con" />
        <label><input type="checkbox" id="fitime" />添加时间</label>
        <input type="hidden" id="time_name" value="v_AddTime" />
        <input type="date" id="txt_start_time" /> - <input type="date" id="txt_end_time" />
        <input type="button" value="搜索" onclick="search('video.aspx')" />
        <a href="video_add.aspx">添加视频</a>
    </p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th><input type="checkbox" onclick="checkAll(this)" /></th><th>ID</th><th>标题</th><th>播放文件</th><th>栏目</th><th>审核</th><th>添加时间</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate>
                <tr>
                    <td><input type="checkbox" name="listid" value="<%# Eval("v_ID") %>" /></td>
                    <td><%# Eval("v_ID") %></td>
                    <td><%# Server.HtmlEncode(Eval("v_Title").ToString()) %></td>
                    <td><%# Server.HtmlEncode(Eval("v_PlayFile").ToString()) %></td>
                    <td><%# Server.HtmlEncode(new MelnoLia.BLL.dorbefen_CustomClass().GetCnameBycid(MelnoLia.Web.UI.ManagePagebasic.StrToIntSafe(Eval("CustomClassId")))) %></td>
                    <td><%# Eval("v_AudiTing").ToString() == "1" ? "已通过" : Eval("v_AudiTing").ToString() == "2" ? "未通过" : "未审核" %></td>
                    <td><%# Eval("v_AddTime") %></td>
                    <td><a href="video_edit.aspx?action=edit&vid=<%# Eval("v_ID") %>&from=<%= from_url %>">编辑</a>
                        <a href="video_edit.aspx?action=del&vid=<%# Eval("v_ID") %>" onclick="return confirm('确定删除?')">删除</a></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p>
        <input type="button" value="删除选中" onclick="batch('delall', 'dorbefen_Video')" />
        <input type="button" value="审核通过" onclick="batch('auditing', 'dorbefen_Video')" />
        <input type="button" value="审核不通过" onclick="batch('auditing2', 'dorbefen_Video')" />
    </p>
    <%= pagehtml %>
    <script type="text/javascript">loadColumns('hi_p_id', 'hi_p_id', 'dorbefen_Video', null, '../col/Hd_Get_CustomClass.ashx?');</script>
</body>
</html>
