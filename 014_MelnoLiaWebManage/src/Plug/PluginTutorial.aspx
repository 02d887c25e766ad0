<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Plug.PluginTutorial" %>
<asp:Content ContentPlaceHolderID="leftContent" runat="server">
    <p><a href="PlugList.aspx">插件列表</a><br /><a href="DesignPlug.aspx">设计插件</a></p>
</asp:Content>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>插件教程</h3>
    <ol>
        <li><a href="DesignPlug.aspx">设计插件</a>: 填写名称和英文名,保存后建立插件目录 /plug/英文名/ 及 info.xml、menu.xml。</li>
        <li>在插件列表中点"设计表",设计插件的数据表;保存时建表,并写入 table.xml 和 init.sql。</li>
        <li>点"生成代码",选择表和页面,生成 /plug/英文名/表名/ 下的 add、edit、del、list、view 页面。</li>
        <li>点"菜单",为插件后台添加菜单,链接填生成的页面,如 /plug/英文名/表名/list.aspx。</li>
        <li>点"后台"打开插件后台;点"打包"生成 zip 安装包。</li>
        <li>在"安装插件"上传 zip 并安装;在插件列表中可卸载插件(删除其目录和数据表)。</li>
        <li>模板中用 &lt;!--temr--&gt;&lt;plug name="英文名" item="菜单名称" mode="1"&gt;&lt;/plug&gt;&lt;!--endtemr--&gt; 显示插件页面。</li>
    </ol>
</asp:Content>
