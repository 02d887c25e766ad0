/*
 * Edits or deletes one single-page record, choosing the work from the query string and the form. A
 * posted edit form with action=edit updates the record, saves its language and resource entries
 * and redirects. A request with action=edit and sp_id but no form fills the public string fields
 * from the stored record and builds the language and resource controls prefilled with its data. A
 * request with action=del deletes by sp_id and redirects. Redirect targets taken from the request
 * pass through LocalUrl, which falls back to a fixed list page.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using MelnoLia.Web.Manage._control;

using Basic = MelnoLia.Basic;
using Data = MelnoLia.Data;

namespace MelnoLia.Web.Manage.Content
{
    public class SinglePageEdit : MelnoLia.Web.UI.ManageBasicPage
    {
        private Data.Model.dorbefen_SinglePage model_singlepage;
        private Basic.BLL.dorbefen_SinglePage bll_singlepage = new Basic.BLL.dorbefen_SinglePage();
        private Basic.BLL.dorbefen_CustomClass bll_customclass;
        protected PlaceHolder pLanguage;
        protected PlaceHolder pRes;
        /// <summary>
        /// These public strings start empty and are filled by InitLaod only when the record is
        /// found.
        /// </summary>
        public string str_sp_id = string.Empty;
        public string str_sp_title = string.Empty;
        public string str_sp_con = string.Empty;
        public string str_cname = string.Empty;
        public string str_cid = string.Empty;
        public string str_sp_seo_keywords = string.Empty;
        public string str_sp_seo_description = string.Empty;
        /// <summary>
        /// Holds everything after from= in the decoded current URL. It is set only while the edit
        /// form is loaded.
        /// </summary>
        public string from_url = string.Empty;
        public string E_DateNow = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            String[] url_key = new string[1] { "action" };
            String[] url_key_sp_id = new string[1] { "sp_id" };
            String[] url_key_url = new string[1] { "from" };
            String[] url_key_from_url = new string[1] { "from_url" };
            String[] form_key = new string[4] { "hid_cc_id", "txt_title", "txt_con", "hid_sp_id" };

            if (Utility.xytools.url_exist(url_key))
            {
                if (Utility.xytools.url_get("action") == "edit")
                {
                    // The update runs only when all four form keys are posted. Without them, an
                    // action=edit request goes on to the loading branch below.
                    if (Utility.xytools.form_exist(form_key))
                    {
                        if (UpDateSinglePage() > 0)
                        {
                            // A posted from_url is used only if LocalUrl accepts it; otherwise the
                            // list page is used.
                            if (Utility.xytools.form_existNoData(url_key_from_url))
                            {
                                Utility.xytools.web_alert_new_url("单页内容已更新!", LocalUrl(Utility.xytools.form_get("from_url"), "SinglePageList.aspx"));
                            }
                            else
                            {
                                Utility.xytools.web_alert_new_url("单页内容已更新!", "SinglePageList.aspx");
                            }
                        }
                    }
                }
            }
            if (Utility.xytools.url_existNoData(url_key) && Utility.xytools.url_get("action") == "edit" && Utility.xytools.url_existNoData(url_key_sp_id))
            {
                // The form keys must be absent, so a save request does not also reload the record
                // and rebuild the controls.
                if (!Utility.xytools.form_exist(form_key))
                {
                    E_DateNow =DateTime.Now.ToString();
                    InitLaod(int.Parse(Utility.xytools.url_get("sp_id")));
                    if (Utility.xytools.url_existNoData(url_key_url))
                    {
                        // The lookbehind match takes the text after the first from= up to the end
                        // of the line. Example: a decoded URL ending in
                        // ?action=edit&sp_id=5&from=list.aspx?page=2 gives list.aspx?page=2,
                        // nested query included.
                        from_url = System.Text.RegularExpressions.Regex.Match("@" + Server.UrlDecode(Utility.xyurl.GetCurrURL()), "(?<=from=).+").Value.ToString();
                    }              

                }
            }
            if (Utility.xytools.url_exist(url_key))
            {
                if (Utility.xytools.url_get("action") == "del")
                {
                    // DelSinglePage returns 1 on success and 0 when the delete threw, which
                    // selects the alert below.
                    int iRes = DelSinglePage(int.Parse(Utility.xytools.url_get("sp_id")));
                    if (iRes > 0)
                    {
                        if (Utility.xytools.url_existNoData(url_key_url))
                        {
                            // Here the target comes from the from query value rather than a posted
                            // field, and the fallback is singlepage.aspx.
                            Utility.xytools.web_alert_new_url("已删除!", LocalUrl(Utility.xytools.url_get("from"), "singlepage.aspx"));
                        }
                        else
                        {
                            Utility.xytools.web_alert_new_url("已删除!", "singlepage.aspx");
                        }
                    }
                    else
                    {
                        Utility.xytools.web_alert("删除失败!");
                    }
                }
            }
        }
        /// <summary>
        /// Builds the full model from the posted form and updates the record, then saves languages
        /// and resources for the same id. Returns 1 when all three steps complete.
        /// </summary>
        protected int UpDateSinglePage()
        {
            model_singlepage = new Data.Model.dorbefen_SinglePage();
            // The int.Parse calls run before the try, so a non-numeric id or class id throws out
            // of this method instead of returning 0.
            model_singlepage.sp_ID = int.Parse(Utility.xytools.form_get("hid_sp_id"));
            model_singlepage.sp_Title = Utility.xytools.form_get("txt_title");
            model_singlepage.sp_Con = Utility.xytools.form_get("txt_con");
            model_singlepage.sp_CustomClassId = int.Parse(Utility.xytools.form_get("hid_cc_id").ToString());
            model_singlepage.sp_Seo_Keywords = Utility.xytools.form_get("txt_sp_seo_keywords");
            model_singlepage.sp_Seo_Description = Utility.xytools.form_get("txt_sp_seo_description");
            // sp_AddTime is reset to the current time on each update.
            model_singlepage.sp_AddTime = DateTime.Now;

            int iRes = 0;
            // Any exception, whether from the update or from saving languages and resources,
            // leaves iRes at 0. An alert then reports that the update failed.
            try
            {
                bll_singlepage.Update(model_singlepage);
                iRes = 1;

            //Add Language
            MelnoLia.Web.Manage._control.AddLanguage uc_addLanguage = new MelnoLia.Web.Manage._control.AddLanguage();
            uc_addLanguage.FiledId = model_singlepage.sp_ID.ToString();
            uc_addLanguage.PostActionSave();
            //Add res 
            MelnoLia.Web.Manage._control.AddRes uc_AddRes = new MelnoLia.Web.Manage._control.AddRes();
            uc_AddRes.FiledId = model_singlepage.sp_ID.ToString();
            uc_AddRes.PostActionSave();

            }
            catch
            {
                iRes = 0;
                Utility.xytools.web_alert("更新失败!");
            }
            return iRes;
        }
        /// <summary>
        /// When GetModel returns null, no field is filled and no control is added, so the strings
        /// stay empty.
        /// </summary>
        protected void InitLaod(int spid)
        {
            model_singlepage = bll_singlepage.GetModel(spid);
            bll_customclass = new Basic.BLL.dorbefen_CustomClass();
            if (model_singlepage != null)
            {
                str_sp_id = model_singlepage.sp_ID.ToString();
                str_sp_title = model_singlepage.sp_Title.ToString();
                str_sp_con = model_singlepage.sp_Con;
                // The class id is turned into the name shown with the page, while str_cid keeps
                // the id itself.
                str_cname = Basic.ColumnServer.GetColunNameByid(int.Parse(model_singlepage.sp_CustomClassId.ToString()));
                str_cid = model_singlepage.sp_CustomClassId.ToString();
                str_sp_seo_keywords = model_singlepage.sp_Seo_Keywords;
                str_sp_seo_description = model_singlepage.sp_Seo_Description;


                MelnoLia.Web.Manage._control.AddLanguage ucLanguage = (MelnoLia.Web.Manage._control.AddLanguage)Page.LoadControl(("~/Manage/_control/AddLanguage.ascx"));
                ucLanguage.FromTable = "dorbefen_SinglePage";
                ucLanguage.FromLanguage = 3;
                Basic.BLL.dorbefen_Language bll_language = new Basic.BLL.dorbefen_Language();
                // Stored language values for this record prefill the title and content fields. The
                // table name and the value 3 match FromLanguage above.
                DataTable dt_Language = Basic.BLL.dorbefen_Language.GetLanguageData("dorbefen_SinglePage", model_singlepage.sp_ID.ToString(), "3");
                ucLanguage.ListFieldItem.Add(new AddLanguage.FieldItem("sp_Title", "标题", Basic.BLL.dorbefen_Language.GetFieldValueByData(dt_Language, "sp_Title"), 1, "width:80%;"));
                ucLanguage.ListFieldItem.Add(new AddLanguage.FieldItem("sp_Con", "内容", Basic.BLL.dorbefen_Language.GetFieldValueByData(dt_Language, "sp_Con"), 2, ""));

                ucLanguage.InitLoad();
                pLanguage.Controls.Add(ucLanguage);


                MelnoLia.Web.Manage._control.AddRes ucAddRes = (MelnoLia.Web.Manage._control.AddRes)Page.LoadControl(("~/Manage/_control/AddRes.ascx"));
                ucAddRes.FromTable = "dorbefen_SinglePage";
                ucAddRes.FiledId = str_sp_id;

                Basic.BLL.dorbefen_Res bll_res = new Basic.BLL.dorbefen_Res();
                List<MelnoLia.Data.Model.dorbefen_Res> ListRes1 = new List<Data.Model.dorbefen_Res>();
                // One resource group is built for each stored resource row of this table and id,
                // so a record without resources gets no groups. The id in the filter comes from an
                // int.
                ListRes1 = bll_res.GetModelList(string.Format("res_Key_Table='{0}' and res_Key_Id={1}", ucAddRes.FromTable, ucAddRes.FiledId));

                List<MelnoLia.Web.Manage._control.AddRes.FieldItem> ListFieldItem1;
                foreach (Data.Model.dorbefen_Res res_item in ListRes1)
                {
                    ListFieldItem1 = new List<MelnoLia.Web.Manage._control.AddRes.FieldItem>();
                    ListFieldItem1.Add(new AddRes.FieldItem("res_Id", "资源id", res_item.res_ID.ToString(), 6, "width:80%"));
                    ListFieldItem1.Add(new AddRes.FieldItem("res_Title", "资源标题", res_item.res_Title , 1, "width:80%"));
                    ListFieldItem1.Add(new AddRes.FieldItem("res_Con", "资源内容介绍", res_item.res_Con, 4, "width:80%; height:50;"));
                    ListFieldItem1.Add(new AddRes.FieldItem("res_Url", "选择本地资源", res_item.res_Url, 5, "width:80%"));

                    ucAddRes.ListItem.Add(ListFieldItem1);
                }


                // InitLoad runs only after all groups are added.
                ucAddRes.InitLoad();
                pRes.Controls.Add(ucAddRes);
            }
        }
        private string LocalUrl(string url, string fallback)
        {
            if (string.IsNullOrEmpty(url) || url.StartsWith("//") || url.IndexOfAny(new char[] { '\'', '"', '<', '>', '\\', '\r', '\n' }) >= 0)
            {
                return fallback;
            }
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out uri))
            {
                return fallback;
            }
            if (!uri.IsAbsoluteUri)
            {
                return url;
            }
            if ((uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                && string.Equals(uri.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase))
            {
                return url;
            }
            return fallback;
        }
        /// <summary>
        /// Any exception from the delete is swallowed and reported as 0.
        /// </summary>
        protected int DelSinglePage(int sp_id)
        {
            int iReturl = 0;
            try
            {
                bll_singlepage.Delete(sp_id);
                iReturl = 1;
            }
            catch
            {

            }
            return iReturl;
        }
    }
}
