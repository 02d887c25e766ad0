<%@ Page Language="C#" MasterPageFile="~/Manage/one.Master" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.Templates.TemplateTutorials" %>
<asp:Content ContentPlaceHolderID="rightContent" runat="server">
    <h3>模板教程</h3>
    <ul>
        <li>一个模板集(模板组)是 ~/Template/ 下以其标识(GUID)命名的文件夹, 存放 HTML 模板文件。</li>
        <li>每个模板集必须有名为“首页”的栏目; 新建模板会自动创建它和模板文件 _首页.html。</li>
        <li>“模板文件”记录模板文件的作用名、路径(如 ~/Template/标识/list.html)、内容表和类型, 栏目按它选择模板。</li>
        <li>“文件管理”可以浏览和在线修改模板集中的文件; “预览”打开模板集的首页; “启用”使它成为前台的模板。</li>
        <li>模板包是一个 zip 文件, 根目录含 init.xml(模板集信息)、list.xml(模板文件记录)和模板文件; 在“安装模板”中上传并安装。</li>
    </ul>
</asp:Content>
