/*
 * Creates a new article from a posted admin form, then starts static page generation for it. A
 * request without action=add only fills E_DateNow and E_BuildPattern as the form's defaults. With
 * action=add, Page_Load checks that every expected form key exists and that the column id, title
 * and body are non-empty, then calls AddArt. AddArt copies the fields into the shared
 * model_article, passes it to the business layer and returns the new id, or 0 when any step
 * throws. A positive id goes to BuildCenter.BuildArticleAdd before the browser is sent back to
 * article.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;
using MelnoLia.CMS;
using MelnoLia.Model;


namespace MelnoLia.Web.Manage.basiccontent
{
    public class article_add : MelnoLia.Web.UI.ManagePagebasic
    {
        MelnoLia.BLL.dorbefen_Article bll_article = new BLL.dorbefen_Article();
        /// <summary>
        /// Single model instance filled by AddArt; ASP.NET creates a new page object per request,
        /// so it holds only this request's article.
        /// </summary>
        dorbefen_Article model_article = new dorbefen_Article();
        /// <summary>
        /// Current server time as text, used as the form's default add time; it stays empty when
        /// the form is submitted.
        /// </summary>
        public string E_DateNow =string.Empty;
        /// <summary>
        /// Value from BuildInfo.GetBuildPattern, filled on the same display path as E_DateNow.
        /// </summary>
        public string E_BuildPattern=string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            string[] url_parame = new string[] { "action" };  //必须存在的url-action
            string[] form_parame = new string[] { "hid_ccid", "txt_art_Title", "txt_art_AbTitle", "txt_art_TitleColor", "txt_art_Tags", "txt_art_From", "txt_txt_art_From2",
                                            "txt_art_Author", "txt_art_Pic", "txt_art_AbCon", "txt_art_Con", "txt_art_AddTime", "ra_art_PageWay", "ra_art_IsAllowComment",
                                            "ra_art_Build", "txt_art_HtmlFile", "txt_art_HrefUrl","ra_ra_art_AudiTing"}; //必须存在的form
            // Subset of form_parame that must also carry a value. Other fields may be blank, but a
            // blank date, boolean or number field will still fail to parse in AddArt.
            string[] frm_NoEmpty = new string[]{"hid_ccid","txt_art_Title","txt_art_Con"};  //必须存在的form非空值
            if (xytools.url_existNoData(url_parame) && xytools.url_get("action")=="add")
            {
                if (xytools.form_exist(form_parame) && xytools.form_existNoData(frm_NoEmpty))
                {
                    // AddArt returns 0 when parsing or saving threw, so this id test also covers
                    // exceptions.
                    int int_aid=AddArt();
                    if(int_aid>0)
                    {
                        // Generation runs only after the row exists, because it is given the id
                        // rather than the model.
                        BuildCenter.BuildArticleAdd(int_aid);
                        xytools.web_alert_new_url("添加成功!", "article.aspx");
                    }
                    else
                    {
                        xytools.web_alert("发布失败!");
                    }
                }
                else
                {
                    xytools.web_alert("有表单项为空值!");
                }
            }
            else
            {
                E_DateNow = DateTime.Now.ToString();
                MelnoLia.CMS.Build.BuildInfo bi=new MelnoLia.CMS.Build.BuildInfo ();
                E_BuildPattern = bi.GetBuildPattern();
            }
        }

        protected int AddArt()
        {
            int int_t = 0;
            try
            {

                model_article.art_Attribute = xytools.form_get("ck_art_Attribute");
                model_article.art_Title = xytools.form_get("txt_art_Title");
                model_article.art_AbTitle = xytools.form_get("txt_art_AbTitle");
                model_article.art_TitleColor = xytools.form_get("txt_art_TitleColor");
                model_article.art_Tags = xytools.form_get("txt_art_Tags");
                // Two source boxes are joined with '|', e.g. "Site" and "Page" give "Site|Page";
                // the edit page splits on the same character to refill both boxes.
                model_article.art_From = xytools.form_get("txt_art_From") + "|" + xytools.form_get("txt_txt_art_From2");
                model_article.art_Author = xytools.form_get("txt_art_Author");
                model_article.art_Pic = xytools.form_get("txt_art_Pic");
                model_article.art_AbCon =xytools.form_get("txt_art_AbCon");
                model_article.art_Con =xytools.form_get("txt_art_Con");
                // DateTime.Parse, bool.Parse and int.Parse here and below throw on blank or
                // malformed text; the catch then leaves int_t at 0.
                model_article.art_AddTime=DateTime.Parse( xytools.form_get("txt_art_AddTime"));
                model_article.art_PageWay=bool.Parse(xytools.form_get("ra_art_PageWay"));
                model_article.art_IsAllowComment = bool.Parse(xytools.form_get("ra_art_IsAllowComment"));
                model_article.art_Build =bool.Parse(xytools.form_get("ra_art_Build"));

                // The HTML path is the build pattern as a folder, followed by the file name and
                // its second part, e.g. "news", "a1" and ".html" give "/news/a1.html".
                string hf=string.Format("/{0}/{1}{2}",xytools.form_get("txt_BuildPattern"),xytools.form_get("txt_art_HtmlFile"),xytools.form_get("txt_art_HtmlFile2"));
                model_article.art_HtmlFile =hf;
                model_article.art_HrefUrl = xytools.form_get("txt_art_HrefUrl");
                model_article.art_AudiTing =int.Parse(xytools.form_get("ra_ra_art_AudiTing"));
                model_article.art_KeyWords =xytools.form_get("txt_art_KeyWords");
                model_article.art_Description =  xytools.form_get("txt_art_Description");
                model_article.CustomClassId =int.Parse( xytools.form_get("hid_ccid"));
                // Uses the logged-in admin id from session when present and non-blank, otherwise
                // user 1; a non-numeric session value throws and the add is abandoned.
                if (this.Session["adm_id"] != null && this.Session["adm_id"].ToString() != "")
                {
                    model_article.art_Uid = int.Parse( this.Session["adm_id"].ToString());
                }
                else
                {
                    model_article.art_Uid = 1;
                }
                model_article.art_Ato = "dorbefen_AdminInfo";
                // The business layer's return value becomes the result, so a positive value is
                // read as the new article id.
                int_t = bll_article.Add(model_article);
            }
            catch
            { }
            return int_t;
        }
    }

}
