/*
 * Shows and saves the site-wide settings held by SiteInfo. When the query carries action=edit,
 * Page_Load starts from the stored SiteInfo model, overwrites its properties with the posted form
 * values, saves it with SetSiteInfo and answers with an alert that points back to this page. On
 * any other request, GetSiteInfo copies each stored setting into the public string field of the
 * same name with a leading underscore. The alert's target URL carries no action parameter, so
 * following it lands in the display branch and shows what was just saved.
 */
using MelnoLia.Basic;
using MelnoLia.Basic.BLL;
using MelnoLia.BLL.DataCenter;
using MelnoLia.Utility;
using MelnoLia.Utility.Web;
using System;
using System.Web;
using System.Web.UI;
using MelnoLia.Config;

namespace MelnoLia.Web.Manage.SystemManage
{
    /// <summary>
    /// Every setting is exposed as a string, including ports, sizes and list counts. Neither the
    /// save path nor the display path parses or checks them.
    /// </summary>
    public class BasicParameters : MelnoLia.Web.UI.ManageBasicPage
    {
        /// <summary>
        /// 网站标识(Logo)
        /// </summary>
        public string _SiteLogo;
        /// <summary>
        /// 网站名称
        /// </summary>
        public string _SiteName;
        /// <summary>
        /// 网站域名/网站地址
        /// </summary>
        public string _SiteUrl;
        /// <summary>
        /// 站点域名
        /// </summary>
        public string _HomePage;
        /// <summary>
        /// 首页Meta
        /// </summary>
        public string _MetaKeywords;
        /// <summary>
        /// 网站描述
        /// </summary>
        public string _MetaDescription;
        /// <summary>
        /// 网站版权说明
        /// </summary>
        public string _Copyright;
        /// <summary>
        /// 网站备案号
        /// </summary>
        public string _Dossier;
        /// <summary>
        /// 允许访问IP
        /// </summary>
        public string _AllowIp;
        /// <summary>
        /// 统计字符
        /// </summary>
        public string _Count;
        /// <summary>
        /// Pango
        /// </summary>
        public string _Pango;
        /// <summary>
        /// Repgo
        /// </summary>
        public string _Repgo;
        /// <summary>
        /// 邮件发送模式
        /// </summary>
        public string _EmailMode;
        /// <summary>
        /// SMTP服务器
        /// </summary>
        public string _EmailSmtpServer;
        /// <summary>
        /// SMTP端口
        /// </summary>
        public string _EmailPort;
        /// <summary>
        /// 邮箱帐户
        /// </summary>
        public string _EmailID;
        /// <summary>
        /// 邮箱密码
        /// </summary>
        public string _EmailPas;
        /// <summary>
        /// 邮件模板
        /// </summary>
        public string _EmailPost;
        /// <summary>
        /// 文件存储路径
        /// </summary>
        public string _ResDir;
        /// <summary>
        /// 图片格式
        /// </summary>
        public string _ImagesType;
        /// <summary>
        /// 办公格式
        /// </summary>
        public string _AType;
        /// <summary>
        /// 媒体格式
        /// </summary>
        public string _MediaType;
        /// <summary>
        /// 图片大小
        /// </summary>
        public string _ImagesFree;
        /// <summary>
        /// 办公文件大小
        /// </summary>
        public string _AFree;
        /// <summary>
        /// 媒体文件大小
        /// </summary>
        public string _MediaFree;
        /// <summary>
        /// 前台模板目录
        /// </summary>
        public string _TempletDir;
        /// <summary>
        /// 插件存储目录:Root/plugs/{0}/
        /// </summary>
        public string _PlugDir;
        /// <summary>
        /// 插件应用路径：/plus/{0}/
        /// </summary>
        public string _PlugConfigdir;
        /// <summary>
        /// 分页显示列表
        /// </summary>
        public string _ConListEntry;
        /// <summary>
        /// 后台分页显示
        /// </summary>
        public string _TemListEntry;
        /// <summary>
        /// 任务列表显示
        /// </summary>
        public string _TaskListEntry;
        /// <summary>
        /// 系统日志列表
        /// </summary>
        public string _LogListEntry;
        /// <summary>
        /// 系统日志循环时间
        /// </summary>
        public string _LogUnlock;
        /// <summary>
        /// 当前使用模板目录
        /// </summary>
        public string _CurrentTempGroup;
        /// <summary>
        /// Chooses between saving and showing. The presence test and the value test on action must
        /// both pass, so ?action=view or a missing action shows the settings.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] flag_get = { "action" };
            if (xytools.url_exist(flag_get) && xytools.url_get("action") == "edit")
            {
                MelnoLia.Data.Build.SiteInfo m = new MelnoLia.Data.Build.SiteInfo();
                // The model starts from the stored settings before the form values are applied.
                // Anything this handler does not assign, such as TemplateGroup (which GetSiteInfo
                // reads), goes back to SetSiteInfo with its loaded value.
                m = SiteInfo.GetSiteInfo();

                // The logo comes from a hidden hid_ field and every other value from a txt_ field.
                // A field absent from the post is still assigned whatever form_get returns for it,
                // replacing the stored value.
                m.SiteLogo = xytools.form_get("hid_SiteLogo");
                m.SiteName = xytools.form_get("txt_SiteName");
                m.SiteUrl = xytools.form_get("txt_SiteUrl");
                m.HomePage = xytools.form_get("txt_HomePage");
                m.MetaKeywords = xytools.form_get("txt_MetaKeywords");
                m.MetaDescription = xytools.form_get("txt_MetaDescription");
                m.Copyright = xytools.form_get("txt_Copyright");
                m.Dossier = xytools.form_get("txt_Dossier");
                m.AllowIp = xytools.form_get("txt_AllowIp");
                m.Count = xytools.form_get("txt_Count");
                m.Pango = xytools.form_get("txt_Pango");
                m.Repgo = xytools.form_get("txt_Repgo");

                // Mail settings, the account password among them, are copied as posted with no
                // trimming or format check.
                m.EmailMode = xytools.form_get("txt_EmailMode");
                m.EmailSmtpServer = xytools.form_get("txt_EmailSmtpServer");
                m.EmailPort = xytools.form_get("txt_EmailPort");
                m.EmailID = xytools.form_get("txt_EmailID");
                m.EmailPas = xytools.form_get("txt_EmailPas");
                m.EmailPost = xytools.form_get("txt_EmailPost");

                m.ResDir = xytools.form_get("txt_ResDir");
                m.ImagesType = xytools.form_get("txt_ImagesType");
                m.AType = xytools.form_get("txt_AType");
                m.MediaType = xytools.form_get("txt_MediaType");
                // Size limits are kept as the typed text; nothing here confirms they are numbers.
                m.ImagesFree = xytools.form_get("txt_ImagesFree");
                m.AFree = xytools.form_get("txt_AFree");
                m.MediaFree = xytools.form_get("txt_MediaFree");


                m.TempletDir = xytools.form_get("txt_TempletDir");
                m.PlugDir = xytools.form_get("txt_PlugDir");
                m.PlugConfigdir = xytools.form_get("txt_PlugConfigdir");
                // LogList reads ConListEntry with int.Parse as its rows per page, so this text
                // must be a whole number for that list to load.
                m.ConListEntry = xytools.form_get("txt_ConListEntry");
                m.TemListEntry = xytools.form_get("txt_TemListEntry");
                m.TaskListEntry = xytools.form_get("txt_TaskListEntry");

                m.LogListEntry = xytools.form_get("txt_LogListEntry");
                m.LogUnlock = xytools.form_get("txt_LogUnlock");

                // Any exception from SetSiteInfo is swallowed and reported with the failure alert.
                // This handler itself writes no log entry about the cause.
                try
                {
                    SiteInfo.SetSiteInfo(m);
                    // The return URL has no action parameter, so following it shows the saved
                    // settings through GetSiteInfo.
                    xytools.web_alert_new_url("已经保存设置!", "BasicParameters.aspx");
                    
                }
                catch
                {
                    xytools.web_alert_new_url("保存设置失败! 目录缺少权限或文件不存在 \n 请查看系统日志了解详情", "BasicParameters.aspx");

                }
                finally
                {
                }
            }
            else
            {
                // Display path. It is also taken on postbacks that lack action=edit, since
                // IsPostBack is not checked here.
                GetSiteInfo();
            }
        }

        /// <summary>
        /// Copies the stored settings into the public fields. Only the template group is
        /// transformed; the rest are assigned one to one.
        /// </summary>
        protected void GetSiteInfo()
        {
            MelnoLia.Data.Build.SiteInfo model = SiteInfo.GetSiteInfo();

            _CurrentTempGroup = model.TemplateGroup;
            // An empty or null TemplateGroup skips the lookup and is shown as stored.
            if (!string.IsNullOrEmpty(_CurrentTempGroup))
            {
                var tempmodel = TemplateServer.GetTemplateGroupByGuid(model.TemplateGroup);
                // If no group matches the stored value, or the match has no name, the raw stored
                // value stays in _CurrentTempGroup.
                if (tempmodel != null && !string.IsNullOrEmpty(tempmodel.Name))
                {
                    // Example: a group with Guid g1 and Name Blue is shown as g1(Blue).
                    _CurrentTempGroup = string.Format("{0}({1})",tempmodel.Guid,tempmodel.Name);
                }
            }
            _SiteLogo = model.SiteLogo;
            _SiteName = model.SiteName;
            _SiteUrl = model.SiteUrl;
            _HomePage = model.HomePage;
            _MetaKeywords = model.MetaKeywords;
            _MetaDescription = model.MetaDescription;
            _Copyright = model.Copyright;
            _Dossier = model.Dossier;
            _AllowIp = model.AllowIp;
            _Count = model.Count;
            _Pango = model.Pango;
            _Repgo = model.Repgo;
            _EmailMode = model.EmailMode;
            _EmailSmtpServer = model.EmailSmtpServer;
            _EmailPort = model.EmailPort;
            _EmailID = model.EmailID;
            _EmailPas = model.EmailPas;
            _EmailPost = model.EmailPost;
            _ResDir = model.ResDir;
            _ImagesType = model.ImagesType;
            _AType = model.AType;
            _MediaType = model.MediaType;
            _ImagesFree = model.ImagesFree;
            _AFree = model.AFree;
            _MediaFree = model.MediaFree;
            _TempletDir = model.TempletDir;
            _PlugDir = model.PlugDir;
            _PlugConfigdir = model.PlugConfigdir;
            _ConListEntry = model.ConListEntry;
            _TemListEntry = model.TemListEntry;
            _TaskListEntry = model.TaskListEntry;
            _LogListEntry = model.LogListEntry;
            _LogUnlock = model.LogUnlock;
        }
    }//class
}//namespace
