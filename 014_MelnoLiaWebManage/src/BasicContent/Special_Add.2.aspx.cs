/*
 * Creates a special record from a posted form and then builds its home page. With action=add and
 * every name in must passing form_exist, AddSpecial maps the form into a dorbefen_Special model
 * and inserts it through the BLL. A positive id triggers BuildCenter.SpecialAdd and a redirect to
 * Special.aspx; zero gives a failure alert. Without action=add, the page only loads the build
 * pattern from BuildInfo into E_BuildPattern for the form.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Web.UI;
using MelnoLia.Model;
using MelnoLia.BLL;
using MelnoLia.Utility;
using MelnoLia.CMS;
using MelnoLia.CMS.Build;
using MelnoLia.Config;

namespace MelnoLia.Web.Manage.BasicContent
{
    public class Special_Add :System.Web.UI.Page
    {
        private MelnoLia.Model.dorbefen_Special m_spe = null;
        private MelnoLia.BLL.dorbefen_Special bll_spe = null;
        /// <summary>
        /// Filled only on the branch without action=add, so it stays empty while an add is handled.
        /// </summary>
        public string E_BuildPattern = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] may = { "action" };
            string[] must = { "hid_ccid",
                                "txt_spe_Title", 
                                "txt_spe_Tags", 
                                "txt_spe_Author", 
                                "txt_spe_IntroPic", 
                                "txt_spe_Reading", 
                                "txt_spe_AddTime", 
                                "ra_spe_IsAllowComment", 
                                "ra_spe_Build", 
                                "txt_spe_HtmlFile",
                                "txt_spe_HrefUrl",
                                "ra_spe_AudiTing",
                                "txt_spe_KeyWords",
                                "txt_spe_Description"
                            };
            string[] req_nd={
                                "txt_spe_Title", 
                                "txt_spe_Reading", 
                                "txt_spe_AddTime" 
                            };
            // The final else covers both a missing action and any value other than "add".
            if (xytools.url_existNoData(may) && xytools.url_get("action") == "add")
            {
                if (xytools.form_exist(must))
                {
                    int SpeId = AddSpecial();//专题id

                    if (SpeId > 0)
                    {
                        //添加专题后,需要再发布专题首页
                        BuildCenter.SpecialAdd(SpeId);
                        xytools.web_alert_new_url("专题已发布!", "Special.aspx");
                    }
                    else
                    {
                        xytools.web_alert("专题发布失败!");
                    }
                }
                else
                { 
                    xytools.web_alert("参数错误!");
                }
            }
            else
            {
                BuildInfo info = new BuildInfo();
                E_BuildPattern = info.GetBuildPattern();
            }
        }

        /// <summary>
        /// 增加一条专题
        /// </summary>
        protected int AddSpecial()
        {
            m_spe = new MelnoLia.Model.dorbefen_Special();
            // DateTime.Parse uses the server's current culture, and this parse sits outside the
            // try below. An unparsable txt_spe_AddTime therefore throws straight out to Page_Load.
            m_spe.spe_AddTime = DateTime.Parse(xytools.form_get("txt_spe_AddTime"));
            m_spe.spe_Ato = "dorbefen_AdminInfo";//操作员表名 用于连表查询
            // ck_spe_Attribute is not in the must list, so it is read without the form_exist
            // check.
            m_spe.spe_Attribute = xytools.form_get("ck_spe_Attribute");
            m_spe.spe_AudiTing = int.Parse(xytools.form_get("ra_spe_AudiTing"));
            m_spe.spe_Author = xytools.form_get("txt_spe_Author");
            // bool.Parse accepts only "True" or "False" in any letter case; any other radio value
            // throws FormatException.
            m_spe.spe_Build = bool.Parse(xytools.form_get("ra_spe_Build"));
            m_spe.CustomClassId = int.Parse(xytools.form_get("hid_ccid"));
            m_spe.spe_Description = xytools.form_get("txt_spe_Description");
            m_spe.spe_HrefUrl = xytools.form_get("txt_spe_HrefUrl");
            // Example: pattern "html/topic", file "home" and suffix ".html" give
            // "/html/topic/home.html". Neither the pattern nor the second file part is in the must
            // list.
            string t_file = string.Format("/{0}/{1}{2}",
                xytools.form_get("txt_BuildPattern"),
                xytools.form_get("txt_spe_HtmlFile"),
                xytools.form_get("txt_spe_HtmlFile2"));
            m_spe.spe_HtmlFile = t_file;
            m_spe.spe_IntroPic = xytools.form_get("txt_spe_IntroPic");
            m_spe.spe_IsAllowComment = bool.Parse(xytools.form_get("ra_spe_IsAllowComment"));
            // bool.Parse("false") is always false, so every new special starts as not yet created.
            m_spe.spe_IsCreated = bool.Parse("false");
            m_spe.spe_KeyWords = xytools.form_get("txt_spe_KeyWords");
            m_spe.spe_Reading = xytools.form_get("txt_spe_Reading");
            m_spe.spe_Tags = xytools.form_get("txt_spe_Tags");
            m_spe.spe_Title = xytools.form_get("txt_spe_Title");
            m_spe.spe_Uid = 0;
            m_spe.spe_Views = 0;
            // Stays 0 if Add throws, because the empty catch swallows the exception; Page_Load
            // treats 0 as failure.
            int reoInt = 0;//默认反回0
            bll_spe = new MelnoLia.BLL.dorbefen_Special();

            try
            {
                reoInt = bll_spe.Add(m_spe);
            }
            catch
            {
            }
            return reoInt;
        }
    }
}
