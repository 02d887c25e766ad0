<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.basiccontent.photo" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>相册</title>
    <script type="text/javascript" src="../content/content.js"></script>
</head>
<body>
    <p>
        <select id="hi_p_id"><option value="0">全部栏目</option></select>
        <select id="sel_key"><option value="pc_title">标题</option><option value="pc_con">内容</option><option value="pc_uid">会员</option></select>
        <input type="text" id="txt_con" />
        <label><input type="checkbox" id="fitime" />添加时间</label>
        <input type="hidden" id="time_name" value="pc_AddTime" />
        <input type="date" id="txt_start_time" /> - <input type="date" id="txt_end_time" />
        <input type="button" value="搜索" onclick="search('photo.aspx')" />
        <a href="photo_add.aspx">创建相册</a>
    </p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th><input type="checkbox" onclick="checkAll(this)" /></th><th>ID</th><th>封面</th><th>相册</th><th>栏目</th><th>审核</th><th>添加时间</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate>
                <tr>
                    <td><input type="checkbox" name="listid" value="<%# Eval("pc_ID") %>" /></td>
                    <td><%# Eval("pc_ID") %></td>
                    <td><%# Eval("pc_Pic").ToString() == "" ? "" : "<img src=\"" + Server.HtmlEncode(Eval("pc_Pic").ToString()) + "\" height=\"40\" />" %></td>
                    <td><%# Server.HtmlEncode(Eval("pc_Title").ToString()) %></td>
                    <td><%# Server.HtmlEncode(new MelnoLia.BLL.dorbefen_CustomClass().GetCnameBycid(MelnoLia.Web.UI.ManagePagebasic.StrToIntSafe(Eval("CustomClassId")))) %></td>
                    <td><%# Eval("pc_AudiTing").ToString() == "1" ? "已通过" : Eval("pc_AudiTing").ToString() == "2" ? "未通过" : "未审核" %></td>
                    <td><%# Eval("pc_AddTime") %></td>
                    <td><a href="photopic_add.aspx?pcid=<%# Eval("pc_ID") %>&pctitle=<%# Server.UrlEncode(Eval("pc_Title").ToString()) %>">添加图片</a>
                        <a href="photo_edit.aspx?action=edit&pcid=<%# Eval("pc_ID") %>&from=<%= from_url %>">编辑</a>
                        <a href="photo_edit.aspx?action=del&pcid=<%# Eval("pc_ID") %>&from=<%= from_url %>" onclick="return confirm('删除相册及其图片?')">删除</a></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p>
        <input type="button" value="删除选中" onclick="batch('delall', 'dorbefen_PhotoClass')" />
        <input type="button" value="审核通过" onclick="batch('auditing', 'dorbefen_PhotoClass')" />
        <input type="button" value="审核不通过" onclick="batch('auditing2', 'dorbefen_PhotoClass')" />
    </p>
    <%= pagehtml %>
    <script type="text/javascript">loadColumns('hi_p_id', 'hi_p_id', 'dorbefen_PhotoClass', null, '../col/Hd_Get_CustomClass.ashx?');</script>
</body>
</html>
