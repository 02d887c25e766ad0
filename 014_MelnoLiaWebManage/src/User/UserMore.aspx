<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.User.UserMore" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>会员详情</h3>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><td>编号</td><td><%= mui.ui_ID %></td></tr>
        <tr><td>用户名</td><td><%= HttpUtility.HtmlEncode(mui.ui_Name) %></td></tr>
        <tr><td>昵称</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_NickName)) %></td></tr>
        <tr><td>真实姓名</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_TrueName)) %></td></tr>
        <tr><td>性别</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_Sex)) %></td></tr>
        <tr><td>邮箱</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_Email)) %></td></tr>
        <tr><td>手机</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_MPhone)) %></td></tr>
        <tr><td>电话</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_Phone)) %></td></tr>
        <tr><td>QQ</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_QQ)) %></td></tr>
        <tr><td>生日</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_BirthDate)) %></td></tr>
        <tr><td>身份证</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_Idcard)) %></td></tr>
        <tr><td>地区</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_Zone)) %></td></tr>
        <tr><td>地址</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_Address)) %></td></tr>
        <tr><td>邮编</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_Post)) %></td></tr>
        <tr><td>职业</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_Occupation)) %></td></tr>
        <tr><td>主页</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_HomePage)) %></td></tr>
        <tr><td>头像</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_Avatar)) %></td></tr>
        <tr><td>签名</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_Span)) %></td></tr>
        <tr><td>金币</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_Gold)) %></td></tr>
        <tr><td>经验</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_Exp)) %></td></tr>
        <tr><td>积分</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_Integral)) %></td></tr>
        <tr><td>状态</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_State)) %></td></tr>
        <tr><td>注册IP</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_Cip)) %></td></tr>
        <tr><td>注册时间</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_AddTime)) %></td></tr>
        <tr><td>更新时间</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_UpTime)) %></td></tr>
        <tr><td>备注1</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_Remark1)) %></td></tr>
        <tr><td>备注2</td><td><%= HttpUtility.HtmlEncode(Convert.ToString(mui.ui_Remark2)) %></td></tr>
    </table>
    <p><a href="UserEdit.aspx?uid=<%= mui.ui_ID %>">编辑</a> <a href="UserList.aspx">返回</a></p>
</asp:Content>
