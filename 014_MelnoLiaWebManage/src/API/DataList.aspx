<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.API.List" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>接口列表 <a href="CreateDataApi.aspx">创建接口</a></h3>
    <p>添加时间 从 <input type="text" id="txt_start_time" size="10" /> 到 <input type="text" id="txt_end_time" size="10" /> (yyyy-MM-dd)
        <input type="button" value="搜索" onclick="location.href='DataList.aspx?action=search&fitime=1&time_name=AddTime&txt_start_time='+encodeURIComponent(document.getElementById('txt_start_time').value)+'&txt_end_time='+encodeURIComponent(document.getElementById('txt_end_time').value);" /></p>
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><th>编号</th><th>名称</th><th>英文名称</th><th>数据表</th><th>添加时间</th><th>操作</th></tr>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("Id") %></td>
                    <td><%# Server.HtmlEncode(Eval("Name").ToString()) %></td>
                    <td><%# Server.HtmlEncode(Eval("EnName").ToString()) %></td>
                    <td><%# Eval("KeyTable") %></td>
                    <td><%# Eval("AddTime") %></td>
                    <td><a href="DataEdit.aspx?id=<%# Eval("Id") %>">修改</a>
                        <a href="DataInfo.aspx?id=<%# Eval("Id") %>">详情</a>
                        <a href="DataViewCode.aspx?id=<%# Eval("Id") %>">调用代码</a>
                        <a href="javascript:del(<%# Eval("Id") %>)">删除</a></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <div><%= pagehtml %></div>
    <script type="text/javascript">
        function del(id) {
            if (!confirm('确定删除此接口?')) return;
            var x = new XMLHttpRequest();
            x.open('GET', '../Content/ActionCenter.aspx?action=delall&key_table=dorbefen_API&listid=' + id, true);
            x.onload = function () { alert(x.responseText); location.reload(); };
            x.send();
        }
    </script>
</asp:Content>
