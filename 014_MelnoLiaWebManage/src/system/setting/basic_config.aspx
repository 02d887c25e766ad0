<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.system.setting.basic_config" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>网站设置</title>
</head>
<body>
    <h3>网站设置</h3>
    <form method="post" action="basic_config.aspx?action=edit">
    <table border="1" cellpadding="4" cellspacing="0">
        <tr><td>网站名称</td><td><input type="text" name="txt_SiteName" value="<%: _SiteName %>" size="60" /></td></tr>
        <tr><td>网站地址</td><td><input type="text" name="txt_SiteUrl" value="<%: _SiteUrl %>" size="60" /></td></tr>
        <tr><td>首页</td><td><input type="text" name="txt_HomePage" value="<%: _HomePage %>" size="60" /></td></tr>
        <tr><td>Meta关键字</td><td><input type="text" name="txt_MetaKeywords" value="<%: _MetaKeywords %>" size="60" /></td></tr>
        <tr><td>网站描述</td><td><input type="text" name="txt_MetaDescription" value="<%: _MetaDescription %>" size="60" /></td></tr>
        <tr><td>版权说明</td><td><input type="text" name="txt_Copyright" value="<%: _Copyright %>" size="60" /></td></tr>
        <tr><td>备案号</td><td><input type="text" name="txt_Dossier" value="<%: _Dossier %>" size="60" /></td></tr>
        <tr><td>允许访问IP</td><td><input type="text" name="txt_AllowIp" value="<%: _AllowIp %>" size="60" /></td></tr>
        <tr><td>统计代码</td><td><input type="text" name="txt_Count" value="<%: _Count %>" size="60" /></td></tr>
        <tr><td>Pango</td><td><input type="text" name="txt_Pango" value="<%: _Pango %>" size="60" /></td></tr>
        <tr><td>Repgo</td><td><input type="text" name="txt_Repgo" value="<%: _Repgo %>" size="60" /></td></tr>
        <tr><td>邮件发送模式</td><td><input type="text" name="txt_EmailMode" value="<%: _EmailMode %>" size="60" /></td></tr>
        <tr><td>SMTP服务器</td><td><input type="text" name="txt_EmailSmtpServer" value="<%: _EmailSmtpServer %>" size="60" /></td></tr>
        <tr><td>SMTP端口</td><td><input type="text" name="txt_EmailPort" value="<%: _EmailPort %>" size="60" /></td></tr>
        <tr><td>邮箱帐户</td><td><input type="text" name="txt_EmailID" value="<%: _EmailID %>" size="60" /></td></tr>
        <tr><td>邮箱密码</td><td><input type="text" name="txt_EmailPas" value="<%: _EmailPas %>" size="60" /></td></tr>
        <tr><td>文件存储路径</td><td><input type="text" name="txt_ResDir" value="<%: _ResDir %>" size="60" /></td></tr>
        <tr><td>图片格式</td><td><input type="text" name="txt_ImagesType" value="<%: _ImagesType %>" size="60" /></td></tr>
        <tr><td>办公格式</td><td><input type="text" name="txt_AType" value="<%: _AType %>" size="60" /></td></tr>
        <tr><td>媒体格式</td><td><input type="text" name="txt_MediaType" value="<%: _MediaType %>" size="60" /></td></tr>
        <tr><td>图片大小(KB)</td><td><input type="text" name="txt_ImagesFree" value="<%: _ImagesFree %>" size="60" /></td></tr>
        <tr><td>办公文件大小(KB)</td><td><input type="text" name="txt_AFree" value="<%: _AFree %>" size="60" /></td></tr>
        <tr><td>媒体文件大小(KB)</td><td><input type="text" name="txt_MediaFree" value="<%: _MediaFree %>" size="60" /></td></tr>
        <tr><td>模板目录</td><td><input type="text" name="txt_TempletDir" value="<%: _TempletDir %>" size="60" /></td></tr>
        <tr><td>插件目录</td><td><input type="text" name="txt_PlugDir" value="<%: _PlugDir %>" size="60" /></td></tr>
        <tr><td>插件配置文件</td><td><input type="text" name="txt_PlugConfigdir" value="<%: _PlugConfigdir %>" size="60" /></td></tr>
        <tr><td>内容列表条数</td><td><input type="text" name="txt_ConListEntry" value="<%: _ConListEntry %>" size="60" /></td></tr>
        <tr><td>模板列表条数</td><td><input type="text" name="txt_TemListEntry" value="<%: _TemListEntry %>" size="60" /></td></tr>
        <tr><td>任务列表条数</td><td><input type="text" name="txt_TaskListEntry" value="<%: _TaskListEntry %>" size="60" /></td></tr>
        <tr><td>日志列表条数</td><td><input type="text" name="txt_LogListEntry" value="<%: _LogListEntry %>" size="60" /></td></tr>
        <tr><td>日志开关</td><td><input type="text" name="txt_LogUnlock" value="<%: _LogUnlock %>" size="60" /></td></tr>
    </table>
    <p><input type="submit" value="保存" /></p>
    </form>
</body>
</html>
