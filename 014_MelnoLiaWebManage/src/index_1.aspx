<%@ Page Language="C#" AutoEventWireup="true" Inherits="MelnoLia.Web.Manage.index_1" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>MelnoLia V<%= sysversion %> 网站管理</title>
    <style type="text/css">
        body { font: 13px sans-serif; margin: 0; }
        #menu { float: left; width: 180px; padding: 8px; }
        #menu h4 { margin: 10px 0 4px; }
        #menu a { display: block; }
        #main { margin-left: 200px; height: 96vh; }
        #main iframe { width: 100%; height: 100%; border: 0; }
    </style>
</head>
<body>
    <div id="menu">
        <h4>内容</h4>
        <a href="BasicContent/article.aspx" target="main">文章</a>
        <a href="BasicContent/photo.aspx" target="main">图片</a>
        <a href="BasicContent/soft.aspx" target="main">软件</a>
        <a href="BasicContent/video.aspx" target="main">视频</a>
        <a href="BasicContent/Special.aspx" target="main">专题</a>
        <a href="BasicContent/SinglePage.aspx" target="main">单页</a>
        <a href="Content/Content.aspx" target="main">内容类型</a>
        <a href="ext/ext_type.aspx" target="main">扩展字段</a>
        <a href="FromInit/froi_list.aspx" target="main">表单元素</a>
        <a href="BasicContent/TransferBasicContent.aspx" target="main">JS调用</a>
        <h4>栏目与模板</h4>
        <a href="col/CustomClass.aspx" target="main">栏目</a>
        <a href="Template/tem_list.aspx" target="main">模板</a>
        <a href="build/build_config.aspx" target="main">生成设置</a>
        <a href="build/build_index.aspx" target="main">生成首页</a>
        <a href="build/build_list.aspx" target="main">生成列表</a>
        <h4>其他</h4>
        <a href="friend/fri_list.aspx" target="main">友情链接</a>
        <a href="lore/view_lore.aspx" target="main">常用链接</a>
        <a href="tag/tag_list.aspx" target="main">标签</a>
        <a href="res/res_list.aspx" target="main">资源</a>
        <a href="plug/plug_list.aspx" target="main">插件</a>
        <h4>系统</h4>
        <a href="User/u_admin_list.aspx" target="main">管理员</a>
        <a href="User/rev_password.aspx" target="main">修改密码</a>
        <a href="User/UsersInfo.aspx" target="main">会员</a>
        <a href="system/log/log_list.aspx?type=1" target="main">登录日志</a>
        <a href="system/log/log_list.aspx?type=2" target="main">操作日志</a>
        <a href="system/setting/basic_config.aspx" target="main">网站设置</a>
        <a href="BasicInfo.aspx" target="main">服务器信息</a>
        <a href="logout.aspx">退出</a>
    </div>
    <div id="main"><iframe name="main" src="BasicInfo.aspx"></iframe></div>
</body>
</html>
