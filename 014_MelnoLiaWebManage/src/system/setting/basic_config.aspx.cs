/*
 * Reads and saves the site-wide settings. With action=edit, Page_Load copies each posted txt_
 * field into a settings model and passes it to SetSiteInfo, then redirects back to this page with
 * a success or failure alert. Any other request calls GetSiteInfo, which copies the stored
 * settings into the public underscore fields that the markup renders. Every value stays a string
 * in both directions, so nothing is parsed here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;

using MelnoLia.Model.CMS;
using MelnoLia.CMS;

namespace MelnoLia.Web.Manage.system.setting
{
    public class basic_config : MelnoLia.Web.UI.ManagePagebasic
    {
        /// <summary>
        /// The public fields mirror the settings model one to one; GetSiteInfo fills them and the
        /// markup reads them.
        /// </summary>
        public string _SiteName;
        public string _SiteUrl;
        public string _HomePage;
        public string _MetaKeywords;
        public string _MetaDescription;
        public string _Copyright; 
        public string _Dossier;
        public string _AllowIp;
        public string _Count;
        public string _Pango;
        public string _Repgo;
        public string _EmailMode;
        public string _EmailSmtpServer;
        public string _EmailPort;
        public string _EmailID;
        public string _EmailPas;
        public string _ResDir;
        public string _ImagesType;
        public string _AType;
        public string _MediaType;
        public string _ImagesFree;
        public string _AFree;
        public string _MediaFree;
        public string _TempletDir;
        public string _PlugDir;
        public string _PlugConfigdir;
        public string _ConListEntry;
        public string _TemListEntry;
        public string _TaskListEntry;
        public string _LogListEntry;
        public string _LogUnlock;
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] url_edit = new string[] { "action" };
            // Not gated by IsPostBack: the action value alone decides between saving and showing.
            if (xytools.url_exist(url_edit) && xytools.url_get("action") == "edit") //编辑
            {
                // The model type and the service type are both named SiteInfo and both namespaces
                // are imported, so each is written with its full namespace to avoid an ambiguous
                // name.
                MelnoLia.Model.CMS.SiteInfo mm= new  MelnoLia.Model.CMS.SiteInfo();
                // No field is checked before it is copied; the model takes the posted text as
                // given.
                mm.SiteName = xytools.form_get("txt_SiteName");
                mm.SiteUrl =xytools.form_get("txt_SiteUrl");
                mm.HomePage = xytools.form_get("txt_HomePage");
                mm.MetaKeywords = xytools.form_get("txt_MetaKeywords");
                mm.MetaDescription = xytools.form_get("txt_MetaDescription");
                mm.Copyright =xytools.form_get("txt_Copyright");
                mm.Dossier =xytools.form_get("txt_Dossier");
                mm.AllowIp = xytools.form_get("txt_AllowIp");
                mm.Count =xytools.form_get("txt_Count");
                mm.Pango = xytools.form_get("txt_Pango");
                mm.Repgo = xytools.form_get("txt_Repgo");
                mm.EmailMode =xytools.form_get("txt_EmailMode");
                mm.EmailSmtpServer = xytools.form_get("txt_EmailSmtpServer");
                mm.EmailPort =xytools.form_get("txt_EmailPort");
                mm.EmailID =xytools.form_get("txt_EmailID");
                mm.EmailPas =xytools.form_get("txt_EmailPas");
                mm.ResDir = xytools.form_get("txt_ResDir");
                mm.ImagesType = xytools.form_get("txt_ImagesType");
                mm.AType =xytools.form_get("txt_AType");
                mm.MediaType = xytools.form_get("txt_MediaType");
                mm.ImagesFree = xytools.form_get("txt_ImagesFree");
                mm.AFree =xytools.form_get("txt_AFree");
                mm.MediaFree =xytools.form_get("txt_MediaFree");
                mm.TempletDir = xytools.form_get("txt_TempletDir");
                mm.PlugDir = xytools.form_get("txt_PlugDir");
                mm.PlugConfigdir = xytools.form_get("txt_PlugConfigdir");
                mm.ConListEntry =xytools.form_get("txt_ConListEntry");
                mm.TemListEntry =xytools.form_get("txt_TemListEntry");
                mm.TaskListEntry=xytools.form_get("txt_TaskListEntry");
                mm.LogListEntry=xytools.form_get("txt_LogListEntry");
                mm.LogUnlock =xytools.form_get("txt_LogUnlock");
                // Service object whose SetSiteInfo takes the model and whose GetSiteInfo, used
                // below, returns one.
                MelnoLia.CMS.SiteInfo mi=new MelnoLia.CMS.SiteInfo();
                try
                {
                    mi.SetSiteInfo(mm);
                    // Both outcomes redirect to this page without the action, so the next request
                    // takes the display path and shows what is stored.
                    xytools.web_alert_new_url("已经保存设置!","basic_config.aspx");
                }
                catch
                {
                    // Any exception from the save lands here; the message tells the user to look
                    // in the system log.
                    xytools.web_alert_new_url("保存设置失败! 请查看系统日志了解详情", "basic_config.aspx");
                }
                finally
                { }
            }
            else
            {
                GetSiteInfo();
            }

        }
        /// <summary>
        /// Reads the stored settings once and copies each into the field of the same name, e.g.
        /// ms.SiteName into _SiteName, for the form to show.
        /// </summary>
        protected void GetSiteInfo()
        {
            MelnoLia.CMS.SiteInfo ss = new MelnoLia.CMS.SiteInfo();
            MelnoLia.Model.CMS.SiteInfo ms = ss.GetSiteInfo();
            _SiteName = ms.SiteName ;
            _SiteUrl = ms.SiteUrl;
            _HomePage = ms.HomePage ;
            _MetaKeywords = ms.MetaKeywords;
            _MetaDescription = ms.MetaDescription;
            _Copyright = ms.Copyright;
            _Dossier = ms.Dossier;
            _AllowIp = ms.AllowIp;
            _Count = ms.Count;
            _Pango = ms.Pango;
            _Repgo = ms.Repgo;
            _EmailMode = ms.EmailMode;
            _EmailSmtpServer = ms.EmailSmtpServer;
            _EmailPort = ms.EmailPort;
            _EmailID = ms.EmailID;
            _EmailPas = ms.EmailPas;
            _ResDir = ms.ResDir;
            _ImagesType = ms.ImagesType;
            _AType = ms.AType;
            _MediaType = ms.MediaType;
            _ImagesFree = ms.ImagesFree;
            _AFree = ms.AFree;
            _MediaFree = ms.MediaFree;
            _TempletDir = ms.TempletDir;
            _PlugDir = ms.PlugDir;
            _PlugConfigdir = ms.PlugConfigdir;
            _ConListEntry = ms.ConListEntry;
            _TemListEntry = ms.TemListEntry;
            _TaskListEntry = ms.TaskListEntry;
            _LogListEntry = ms.LogListEntry;
            _LogUnlock = ms.LogUnlock;
        }

    }
}
