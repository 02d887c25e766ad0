/*
 * Edits or deletes one article, choosing the branch from the query string and the posted form. For
 * an edit request with an aid and no complete form, InintLoad reads the article into public
 * strings the markup renders, and the caller's return address is taken from the current URL. A
 * later post carrying the filled form but no aid goes through UpData and then redirects. For
 * action del with an aid, DelArt removes the row and redirects. Both redirects use a
 * caller-supplied return address only when IsLocalUrl accepts it, otherwise article.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.basiccontent
{
    public class article_edit : MelnoLia.Web.UI.ManagePagebasic
    {
        MelnoLia.BLL.dorbefen_Article bll_article = new BLL.dorbefen_Article();
        /// <summary>
        /// Public so the markup can read it; InintLoad replaces it with the stored article, and
        /// UpData overwrites its fields before saving.
        /// </summary>
        public MelnoLia.Model.dorbefen_Article model_article = new Model.dorbefen_Article();
        MelnoLia.BLL.dorbefen_CustomClass bll_customclass = new BLL.dorbefen_CustomClass();
        public  string  str_cid = string.Empty;
        public  string  str_cname = string.Empty;
        public  string  str_art_title = string.Empty;
        public  string  str_art_con=string.Empty;
        public  string  str_art_id=string.Empty;
        /// <summary>
        /// The two halves of art_From, split on '|' by InintLoad.
        /// </summary>
        public  string  str_art_from1=string.Empty;
        public  string  str_art_from2=string.Empty;
        public string E_DateNow = string.Empty;
        /// <summary>
        /// Return address found after "from=" in the current URL; the update branch reads a posted
        /// from_url field and checks it before redirecting.
        /// </summary>
        public string from_url = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            string[] url_NoDataEmpty = new string[] { "action" };         //url-action 无空值检测
            string[] url_EditAID = new string[] { "aid" };               //url-aid 编辑修改
            string[] frm_NoEmpty = new string[] { "hid_ccid", "txt_art_Title", "txt_art_Con", "hid_art_id" };      //文章编辑表单变量无空值检测
            string[] url_EditFrom = new string[] { "from" };        //文章编辑url_from判断
            string[] frm_fromurl = new string[] { "from_url" };  //文章编辑frm_from url判断
         
            if (xytools.url_existNoData(url_NoDataEmpty) && xyStringClass.StringIsExistIN(xytools.url_get("action"),"edit"))
            {
                // Load branch: an aid in the URL while the required form values are not all
                // present means the form is being shown, not submitted.
                if (xytools.url_existNoData(url_EditAID) && !xytools.form_existNoData(frm_NoEmpty))
                {
                    if (xytools.url_existNoData(url_EditFrom))
                    {
                        // The lookbehind keeps everything after the first "from=" in the decoded
                        // URL, so a nested query string survives:
                        // "...&aid=5&from=article.aspx?page=2" yields "article.aspx?page=2".
                        from_url = Regex.Match("@" + Server.UrlDecode(xyurl.GetCurrURL()), "(?<=from=).+").Value.ToString();
                    }
                    // A non-numeric aid throws here, since nothing catches this parse.
                    InintLoad(int.Parse(xytools.url_get("aid")));
                }
                // Submit branch: the form must be filled and the URL must not carry an aid, which
                // keeps it apart from the load branch.
                if (xytools.form_existNoData(frm_NoEmpty) && !xytools.url_existNoData(url_EditAID))
                {
                    int int_t = 0;
                    // A column id of "0" means none was chosen; int_t then stays 0, so after this
                    // alert the failure alert below also runs.
                    if (xytools.form_get("hid_ccid") != "0")
                    {
                        int_t = UpData();
                    }
                    else
                    {
                        xytools.web_alert("所属栏目未选择!");
                    }
                    if (int_t > 0)
                    {
                        // Only a return address that IsLocalUrl accepts is followed; anything else
                        // falls back to the article list.
                        if (xytools.form_existNoData(frm_fromurl) && IsLocalUrl(xytools.form_get("from_url")))
                        {
                            xytools.web_alert_new_url("已更新!", xytools.form_get("from_url"));
                        }
                        else
                        {
                            xytools.web_alert_new_url("已更新!", "article.aspx");
                        }
                    }
                    else
                    {
                        xytools.web_alert("更新失败!");
                    }
                }
            }
            // Delete branch, tested separately from the edit branch; when the delete fails no
            // message is shown.
            if (xytools.url_existNoData(url_NoDataEmpty) && xyStringClass.StringIsExistIN("del", xytools.url_get("action")))
            {
                if (xytools.url_existNoData(url_EditAID))
                {
                    int int_t1 = DelArt(int.Parse(xytools.url_get("aid")));
                    if (int_t1 > 0)
                    {
                        // Here the return address comes straight from the from parameter, not from
                        // the regex used on the load path.
                        if (xytools.url_existNoData(url_EditFrom) && IsLocalUrl(xytools.url_get("from")))
                        {
                            xytools.web_alert_new_url("已删除!", xytools.url_get("from"));
                        }
                        else
                        {
                            xytools.web_alert_new_url("已删除!", "article.aspx");

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the posted form into model_article and saves it. Returns 1 when no step throws
        /// and 0 otherwise; Update's own return value is not consulted.
        /// </summary>
        protected int UpData()
        {
            int int_t = 0;
            try
            {
                model_article.art_ID =int.Parse( xytools.form_get("hid_art_id"));  //AID
                model_article.art_Attribute =xytools.form_get("ck_art_Attribute");
                model_article.art_Title = xytools.form_get("txt_art_Title");
                model_article.art_AbTitle = xytools.form_get("txt_art_AbTitle");
                model_article.art_TitleColor = xytools.form_get("txt_art_TitleColor");
                model_article.art_Tags = xytools.form_get("txt_art_Tags");
                model_article.art_From = xytools.form_get("txt_art_From") + "|" + xytools.form_get("txt_txt_art_From2");
                model_article.art_Author = xytools.form_get("txt_art_Author");
                model_article.art_Pic = xytools.form_get("txt_art_Pic");
                model_article.art_AbCon =xytools.form_get("txt_art_AbCon");
                model_article.art_Con =  xytools.form_get("txt_art_Con");
                model_article.art_AddTime = DateTime.Parse(xytools.form_get("txt_art_AddTime"));
                model_article.art_PageWay = bool.Parse(xytools.form_get("ra_art_PageWay"));
                model_article.art_IsAllowComment =bool.Parse(xytools.form_get("ra_art_IsAllowComment"));
                model_article.art_Build = bool.Parse(xytools.form_get("ra_art_Build"));
                // Stored exactly as posted, unlike the add page, which builds the path from the
                // build pattern.
                model_article.art_HtmlFile = xytools.form_get("txt_art_HtmlFile");
                model_article.art_HrefUrl = xytools.form_get("txt_art_HrefUrl");
                model_article.art_AudiTing = int.Parse(xytools.form_get("ra_art_AudiTing"));
                model_article.art_KeyWords = xytools.form_get("txt_art_KeyWords");
                model_article.art_Description = xytools.form_get("txt_art_Description");
                model_article.CustomClassId = int.Parse(xytools.form_get("hid_ccid"));
               
                // Same session rule as the add page: the admin id from session, or 1 when it is
                // absent or blank.
                if (this.Session["adm_id"] != null && this.Session["adm_id"].ToString() != "" ) 
                {
                    model_article.art_Uid = int.Parse(this.Session["adm_id"].ToString());
                }
                else
                {
                    model_article.art_Uid = 1; 
                }
                model_article.art_Ato = "dorbefen_AdminInfo";
                bll_article.Update(model_article);
                int_t = 1;
            }
            catch
            { }
            return int_t;
        }
        /// <summary>
        /// Fills the public display strings from the stored article; when GetModel returns null,
        /// every string keeps its empty default.
        /// </summary>
        protected void InintLoad(int aid)
        {
            model_article = bll_article.GetModel(aid); 
            if (model_article!=null)
            {
                str_cid = model_article.CustomClassId.ToString();
                str_art_id = model_article.art_ID.ToString();
                str_art_title = model_article.art_Title ;
                str_art_con =model_article.art_Con ;

                //切分from
                string str = model_article.art_From.ToString();
                string[] strl;
                // "Site|Page" gives from1 "Site" and from2 "Page"; a value without '|' fills only
                // from1; any parts after a second '|' are not shown.
                strl = str.Split('|');
                if (strl.Length > 1)
                {
                    str_art_from1 = strl[0].ToString();
                    str_art_from2 = strl[1].ToString();
                }
                else
                {
                    str_art_from1 = strl[0].ToString();
                }
                
                //读栏目CNAME
                str_cname=bll_customclass.GetCnameBycid(int.Parse(model_article.CustomClassId.ToString()));

                // The stored time becomes the form's default, where the add page uses the current
                // time.
                E_DateNow = model_article.art_AddTime.ToString();
            }
        }

        /// <summary>
        /// Accepts only addresses that stay on this site. An absolute URL on the current scheme and
        /// authority S is first cut to its path, e.g. "S/a.aspx" becomes "/a.aspx" and passes.
        /// Whatever remains must parse as a relative URI, so any other absolute URL fails.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) return false;
            string site = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority);
            if (url.StartsWith(site + "/", StringComparison.OrdinalIgnoreCase)) url = url.Substring(site.Length);
            // Prefixes "//", "/\" and "\" are refused because a browser can read them as naming a
            // host rather than a path.
            if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\")) return false;
            Uri u;
            return Uri.TryCreate(url, UriKind.Relative, out u);
        }

        /// <summary>
        /// Deletes by id and returns 1 unless Delete throws; on 0 the caller shows nothing.
        /// </summary>
        protected int DelArt(int aid)
        {
            int int_t = 0;
            try
            {
                bll_article.Delete(aid);
                int_t = 1;
            }
            catch
            { }
            finally
            {                
            }
            return int_t;
        }
    }
}
