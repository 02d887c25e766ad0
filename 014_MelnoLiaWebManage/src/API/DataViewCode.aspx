<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.API.DataViewCode" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>调用代码</title>
</head>
<body>
    <h3>调用代码 (jQuery)</h3>
    <textarea rows="24" cols="100">
<asp:PlaceHolder ID="sel_list" runat="server"><ul id="apilist">
<%= showcolu_title_html %></ul>
<script type="text/javascript">
$.<%= ajaxstr %>("/API/?id=<%= strid %>", function (data) {
    var ii = "";
    $.each(data, function (i, c) {
<%= showcolum_html %>
    });
    $("#apilist").append(ii);
});
</script></asp:PlaceHolder>
<asp:PlaceHolder ID="sel_info" runat="server"><ul id="apiinfo"></ul>
<script type="text/javascript">
var id = 1;
$.<%= ajaxstr %>("/API/?id=<%= strid %>", <%= dataparm %>, function (data) {
    var ii = "";
    $.each(data, function (i, c) {
<%= showcolum_html %>
    });
    $("#apiinfo").html(ii);
});
</script></asp:PlaceHolder>
<asp:PlaceHolder ID="tj_add" runat="server"><%= showcolu_title_html %><input type="button" id="apiadd" value="添加" />
<script type="text/javascript">
$("#apiadd").click(function () {
    $.<%= ajaxstr %>("/API/?id=<%= strid %>", <%= dataparm %>, function (data) { alert(data); });
});
</script></asp:PlaceHolder>
<asp:PlaceHolder ID="tj_edit" runat="server"><%= showcolu_title_html %><input type="button" id="apiedit" value="修改" />
<script type="text/javascript">
$("#apiedit").click(function () {
    $.<%= ajaxstr %>("/API/?id=<%= strid %>", <%= dataparm %>, function (data) { alert(data); });
});
</script></asp:PlaceHolder>
<asp:PlaceHolder ID="tj_del" runat="server"><script type="text/javascript">
function apidel(id) {
    $.<%= ajaxstr %>("/API/?id=<%= strid %>", <%= dataparm %>, function (data) { alert(data); });
}
</script></asp:PlaceHolder>
</textarea>
    <p><a href="DataInfo.aspx?id=<%= strid %>">接口详情</a> <a href="DataList.aspx">返回列表</a></p>
</body>
</html>
