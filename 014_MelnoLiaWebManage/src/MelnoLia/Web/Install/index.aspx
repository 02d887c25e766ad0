<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Install.WebForm1" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>MelnoLia 安装向导</title>
    <script type="text/javascript" src="install.js"></script>
</head>
<body>
    <h1>MelnoLia 安装向导</h1>
    <form id="setup" onsubmit="return false;">
        <fieldset><legend>1. 环境检测</legend>
            <ul id="env"></ul>
            <button type="button" onclick="setup(2)">检测</button>
        </fieldset>
        <fieldset><legend>2. 数据库</legend>
            <p>服务器 <input name="txt_DbServer" value="127.0.0.1,1433" /> 数据库 <input name="txt_DbName" value="MelnoLia" /></p>
            <p>用户名 <input name="txt_DbUid" value="sa" /> 密码 <input name="txt_DbPwd" type="password" /></p>
            <button type="button" onclick="setup(3)">检测并保存</button> <span id="msg3"></span>
        </fieldset>
        <fieldset><legend>3. 站点信息</legend>
            <p>网站名称 <input name="txt_SiteName" /> 网址 <input name="txt_SiteUrl" value="http://127.0.0.1:8080/" /></p>
            <p>管理员帐号 <input name="txt_AdmName" value="admin" /> 密码 <input name="txt_AdmPwd" type="password" /></p>
            <button type="button" onclick="setup(4)">保存</button> <span id="msg4"></span>
        </fieldset>
        <fieldset><legend>4. 完成安装</legend>
            <button type="button" onclick="setup(5)">安装</button> <span id="msg5"></span>
        </fieldset>
    </form>
</body>
</html>
