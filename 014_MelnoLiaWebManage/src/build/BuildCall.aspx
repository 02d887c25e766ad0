<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Build.BuildCall" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>生成静态页</h3>
    <div style="width:400px;border:1px solid #999;"><div id="bar" style="width:0;height:16px;background:#4a8;"></div></div>
    <p id="progress">正在生成...</p>
    <iframe src="BuildItem.aspx?key_table=<%= HttpUtility.UrlEncode(strTable) %>&amp;listid=<%= HttpUtility.UrlEncode(strListId) %>" style="display:none;"></iframe>
    <script type="text/javascript">
        // BuildItem.aspx in the frame calls this after each item it builds.
        function ThisProgress(current, count) {
            document.getElementById('bar').style.width = Math.round(current * 100 / count) + '%';
            document.getElementById('progress').innerHTML = current == count ? '生成完成: ' + count + ' 项' : '正在生成 ' + current + '/' + count;
        }
    </script>
</asp:Content>
