/*
 * Shows and processes a form for adding a special topic. Page_Load picks its path from the query
 * string. With action=add, it checks the posted fields and calls AddSpecial, which builds a
 * dorbefen_Special model and inserts it; on success it generates static pages and alerts.
 * Otherwise it fills E_BuildPattern and loads the multi-language and related-resource user
 * controls into their placeholders. AddSpecial inserts the record first and uses the returned id
 * to save the language and resource data, so both saves depend on that insert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
//--------------------
using MelnoLia.Utility;
using MelnoLia.Model;
using MelnoLia.BLL;
using MelnoLia.Parse;
using MelnoLia.CMS;
using MelnoLia.CMS.Build;
using MelnoLia.Web.Manage._control;
using System.Web.Caching;

namespace MelnoLia.Web.Manage.BasicContent
{
    public partial class Special_Add : System.Web.UI.Page
    {
        /// <summary>
        /// Set only on the form-display path; after a post it stays empty.
        /// </summary>
        public string E_BuildPattern = string.Empty;

        /// <summary>
        /// Both stay null until AddSpecial assigns them, and nothing else in this page reads them.
        /// </summary>
        private MelnoLia.Model.dorbefen_Special m_spe = null;
        private MelnoLia.BLL.dorbefen_Special bll_spe = null;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Here only the presence of action is required; its value is compared to add
            // separately in the same condition.
            string[] arrUrlParameter = { "action" };
            // Every name here must be present in the posted form before AddSpecial runs, while
            // ck_spe_Attribute, txt_BuildPattern and txt_spe_HtmlFile2 are read later without
            // being checked.
            string[] paramsName = { "hid_ccid", "txt_spe_Title", "txt_spe_Tags", "txt_spe_Author", "txt_spe_IntroPic", "txt_spe_Reading", "txt_spe_AddTime", "ra_spe_IsAllowComment", "ra_spe_Build", "txt_spe_HtmlFile", "txt_spe_HrefUrl", "ra_spe_AudiTing", "txt_spe_KeyWords", "txt_spe_Description" };
            string[] paramsIsNullName = { "txt_spe_Title", "txt_spe_Reading", "txt_spe_AddTime" };
            //判断url是否正确
            if (xytools.url_existNoData(arrUrlParameter) && xytools.url_get("action") == "add")
            {
                //判断参数是否正确
                if (xytools.form_exist(paramsName))
                {
                    // A positive value is the new record id; 0 means an exception was caught
                    // inside AddSpecial.
                    int iresult = AddSpecial();
                    if (iresult > 0)
                    {
                        //--------生成静态文件
                        BuildCenter.SpecialAdd(iresult);
                        // Static files are built before the alert redirects to Special.aspx, and
                        // only for a positive id.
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
                // Display path: prepares the empty form instead of saving anything.
                BuildInfo Ebuild = new BuildInfo();
                E_BuildPattern = Ebuild.GetBuildPattern();
                //--------添加多语言标题与内容----
                AddLanguage ucLanguage = (AddLanguage)this.LoadControl("~/Manage/_control/AddLanguage.ascx");
                // The field list must be filled before InitLoad, and the control is added to
                // pLanguage afterwards so it renders in that placeholder.
                ucLanguage.FromTable = "dorbefen_Special";
                ucLanguage.FromLanguage = 3;
                ucLanguage.ListFieldItem.Add(new AddLanguage.FieldItem("spe_Title", "标题", "", 1, "width:80%;"));
                ucLanguage.ListFieldItem.Add(new AddLanguage.FieldItem("spe_Reading", "导读", "", 2, string.Empty));
                ucLanguage.InitLoad();
                pLanguage.Controls.Add(ucLanguage);
                //------------------------------

                //--------添加相关资源-------------
                AddRes ucRes = (AddRes)this.LoadControl("~/Manage/_control/AddRes.ascx");
                ucRes.FromTable = "dorbefen_Special";
                // Two groups with the same four fields are added, so the resource control receives
                // two entry sets before InitLoad runs.
                List<AddRes.FieldItem> List_item = null;
                List_item = new List<AddRes.FieldItem>();
                List_item.Add(new AddRes.FieldItem("res_Id", "资源id", string.Empty, 6, "width:80%"));
                List_item.Add(new AddRes.FieldItem("res_Title", "资源标题", string.Empty, 1, "width:80%"));
                List_item.Add(new AddRes.FieldItem("res_Con", "资源内容介绍", string.Empty, 4, "width:80%; height:50;"));
                List_item.Add(new AddRes.FieldItem("res_Url", "选择本地资源", string.Empty, 5, "width:80%"));
                ucRes.ListItem.Add(List_item);
                //------------------------------
                List_item = new List<AddRes.FieldItem>();
                List_item.Add(new AddRes.FieldItem("res_Id", "资源id", string.Empty, 6, "width:80%"));
                List_item.Add(new AddRes.FieldItem("res_Title", "资源标题", string.Empty, 1, "width:80%"));
                List_item.Add(new AddRes.FieldItem("res_Con", "资源内容介绍", string.Empty, 4, "width:80%; height:50;"));
                List_item.Add(new AddRes.FieldItem("res_Url", "选择本地资源", string.Empty, 5, "width:80%"));
                ucRes.ListItem.Add(List_item);
                ucRes.InitLoad();
                pRes.Controls.Add(ucRes);
                //-------------------------

            }
        }

        //添加专题
        protected int AddSpecial()
        {
            // The parsing below is outside the try, so a malformed date, number or boolean throws
            // out of AddSpecial and Page_Load instead of returning 0.
            m_spe = new MelnoLia.Model.dorbefen_Special();
            m_spe.spe_AddTime = DateTime.Parse(xytools.form_get("txt_spe_AddTime"));
            m_spe.spe_Ato = "dorbefen_AdminInfo";
            //属性
            m_spe.spe_Attribute = xytools.form_get("ck_spe_Attribute");
            m_spe.spe_AudiTing = int.Parse(xytools.form_get("ra_spe_AudiTing"));
            m_spe.spe_Author = xytools.form_get("txt_spe_Author");
            //----------------
            m_spe.spe_Build = bool.Parse(xytools.form_get("ra_spe_Build"));
            m_spe.CustomClassId = int.Parse(xytools.form_get("hid_ccid"));
            m_spe.spe_Description = xytools.form_get("txt_spe_Description");
            m_spe.spe_HrefUrl = xytools.form_get("txt_spe_HrefUrl");
            // Joins build pattern, file name and second file part as /pattern/namepart2; for
            // example special, topic and .html give /special/topic.html.
            string HtmlFile = string.Format("/{0}/{1}{2}", xytools.form_get("txt_BuildPattern"), xytools.form_get("txt_spe_HtmlFile"), xytools.form_get("txt_spe_HtmlFile2"));
            m_spe.spe_HtmlFile = HtmlFile;
            m_spe.spe_IntroPic = xytools.form_get("txt_spe_IntroPic");
            m_spe.spe_IsAllowComment = bool.Parse(xytools.form_get("ra_spe_IsAllowComment"));
            // A new record is always stored as not yet created, with uid and view count starting
            // at 0.
            m_spe.spe_IsCreated = bool.Parse("false");
            m_spe.spe_KeyWords = xytools.form_get("txt_spe_KeyWords");
            m_spe.spe_Reading = xytools.form_get("txt_spe_Reading");
            m_spe.spe_Tags = xytools.form_get("txt_spe_Tags");
            m_spe.spe_Title = xytools.form_get("txt_spe_Title");
            m_spe.spe_Uid = 0;
            m_spe.spe_Views = 0;

            int ireturn = 0;
            bll_spe = new BLL.dorbefen_Special();
            try
            {
                // The id returned by Add keys the language and resource saves that follow, so the
                // insert must come first.
                ireturn = bll_spe.Add(m_spe);

                //----多语言
                AddLanguage ucLanguage = new AddLanguage();
                ucLanguage.FiledId = ireturn.ToString();
                ucLanguage.PostActionSave();
                //----------------
                //----添加相关资源------
                AddRes ucRes = new AddRes();
                ucRes.FiledId = ireturn.ToString();
                ucRes.FromTable = "dorbefen_Special";
                ucRes.PostActionSave();
                //---------------------
            }
            catch
            {
                // Any exception in the try, including one thrown after the row was inserted, makes
                // the method return 0.
                ireturn = 0;
            }

            return ireturn;
        }
    }
}
