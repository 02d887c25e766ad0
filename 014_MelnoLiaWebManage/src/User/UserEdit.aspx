<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.User.UserEdit" %>
<asp:Content ContentPlaceHolderID="planHead" runat="server"><script type="text/javascript" src="user.js"></script></asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3><%= logtype %></h3>
    <input type="hidden" name="hid_uid" value="<%= mui.ui_ID %>" />
    <table>
        <tr id="truserid" runat="server"><td>用户名</td><td><input type="text" name="txt_ui_Name" value="<%= HttpUtility.HtmlAttributeEncode(mui.ui_Name) %>" /></td></tr>
        <tr><td>密码</td><td><input type="text" name="txt_ui_Password" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_Password)) %>" /></td></tr>
        <tr><td>昵称</td><td><input type="text" name="txt_ui_NickName" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_NickName)) %>" /></td></tr>
        <tr><td>真实姓名</td><td><input type="text" name="txt_ui_TrueName" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_TrueName)) %>" /></td></tr>
        <tr><td>邮箱</td><td><input type="text" name="txt_ui_Email" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_Email)) %>" /></td></tr>
        <tr><td>手机</td><td><input type="text" name="txt_ui_MPhone" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_MPhone)) %>" /></td></tr>
        <tr><td>电话</td><td><input type="text" name="txt_ui_Phone" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_Phone)) %>" /></td></tr>
        <tr><td>QQ</td><td><input type="text" name="txt_ui_QQ" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_QQ)) %>" /></td></tr>
        <tr><td>生日</td><td><input type="text" name="txt_ui_BirthDate" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_BirthDate)) %>" /></td></tr>
        <tr><td>身份证</td><td><input type="text" name="txt_ui_Idcard" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_Idcard)) %>" /></td></tr>
        <tr><td>地区</td><td><input type="text" name="txt_ui_Zone" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_Zone)) %>" /></td></tr>
        <tr><td>地址</td><td><input type="text" name="txt_ui_Address" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_Address)) %>" /></td></tr>
        <tr><td>邮编</td><td><input type="text" name="txt_ui_Post" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_Post)) %>" /></td></tr>
        <tr><td>职业</td><td><input type="text" name="txt_ui_Occupation" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_Occupation)) %>" /></td></tr>
        <tr><td>主页</td><td><input type="text" name="txt_ui_HomePage" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_HomePage)) %>" /></td></tr>
        <tr><td>头像</td><td><input type="text" name="txt_ui_Avatar" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_Avatar)) %>" /></td></tr>
        <tr><td>签名</td><td><input type="text" name="txt_ui_Span" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_Span)) %>" /></td></tr>
        <tr><td>密码提问</td><td><input type="text" name="txt_ui_TiWen" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_TiWen)) %>" /></td></tr>
        <tr><td>密码回答</td><td><input type="text" name="txt_ui_HuiDa" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_HuiDa)) %>" /></td></tr>
        <tr><td>金币</td><td><input type="text" name="txt_ui_Gold" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_Gold)) %>" /></td></tr>
        <tr><td>经验</td><td><input type="text" name="txt_ui_Exp" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_Exp)) %>" /></td></tr>
        <tr><td>积分</td><td><input type="text" name="txt_ui_Integral" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_Integral)) %>" /></td></tr>
        <tr><td>注册IP</td><td><input type="text" name="txt_ui_Cip" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_Cip)) %>" /></td></tr>
        <tr><td>注册时间</td><td><input type="text" name="txt_ui_AddTime" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_AddTime)) %>" /></td></tr>
        <tr><td>备注1</td><td><input type="text" name="txt_ui_Remark1" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_Remark1)) %>" /></td></tr>
        <tr><td>备注2</td><td><input type="text" name="txt_ui_Remark2" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(mui.ui_Remark2)) %>" /></td></tr>
        <tr><td>性别</td><td><label><input type="radio" name="rad_sex" value="1" <%= mui.ui_Sex == 0 ? "" : "checked=\"checked\"" %> />男</label>
            <label><input type="radio" name="rad_sex" value="0" <%= mui.ui_Sex == 0 ? "checked=\"checked\"" : "" %> />女</label></td></tr>
    </table>
    <p><button type="button" onclick="postTo('UserEdit.aspx?action=edit')">保存</button> <a href="UserList.aspx">返回</a></p>
</asp:Content>
