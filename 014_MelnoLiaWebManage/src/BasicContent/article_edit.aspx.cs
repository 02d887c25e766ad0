/*
 * Serves the back-office article editor, which loads one article into the form, saves a posted
 * edit, or deletes an article, depending on the query string and whether the edit form fields were
 * posted. Page_Load picks the path: a request with "aid" in the URL and no posted form calls
 * InintLoad, a posted form without "aid" calls UpData, and a delete action calls DelArt. InintLoad
 * fills the public string fields and the model, and adds the multi-language and resource editor
 * controls to the two placeholders. UpData rebuilds the model from the posted form and also asks
 * fresh AddLanguage and AddRes instances to save their data. Return addresses taken from the URL
 * or form are followed only when IsLocalUrl accepts them; otherwise the page redirects to
 * article.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using MelnoLia.Utility;
using MelnoLia.Web.UI;
using MelnoLia.BLL;
using MelnoLia.Model;
using System.Collections.Generic;
using MelnoLia.Web.Manage._control;
namespace MelnoLia.Web.Manage.basiccontent
{
    public partial class article_edit : ManagePagebasic
    {
        /// <summary>
        /// Host for the AddLanguage control that InintLoad creates; it stays empty on postback and
        /// delete requests.
        /// </summary>
        protected PlaceHolder pLanguage;
        /// <summary>
        /// Host for the AddRes control that InintLoad creates, which lists the article's attached
        /// resources.
        /// </summary>
        protected PlaceHolder pRes;

        private MelnoLia.BLL.dorbefen_Article bll_article = new MelnoLia.BLL.dorbefen_Article();
        /// <summary>
        /// Shared by both paths: InintLoad replaces it with the stored row (possibly null), while
        /// UpData fills its properties from the form before updating.
        /// </summary>
        public MelnoLia.Model.dorbefen_Article model_article = new MelnoLia.Model.dorbefen_Article();

        private MelnoLia.BLL.dorbefen_CustomClass bll_customclass = new MelnoLia.BLL.dorbefen_CustomClass();

        /// <summary>
        /// These display values are set only by InintLoad and stay empty when the article is not
        /// found or the request is a save or delete.
        /// </summary>
        public string str_cid = string.Empty;
        public string str_cname = string.Empty;
        public string str_art_title = string.Empty;
        public string str_art_con = string.Empty;
        public string str_art_id = string.Empty;
        public string str_art_from1 = string.Empty;
        public string str_art_from2 = string.Empty;
        public string E_DateNow = string.Empty;
        /// <summary>
        /// Page to return to after saving; set only when the "from" value in the current URL passes
        /// IsLocalUrl.
        /// </summary>
        public string from_url = string.Empty;


        protected void Page_Load(object sender, EventArgs e)
        {
            //获取URL数组
            string[] url_Edit = { "action" };
            string[] url_Edit_ID = {"aid" };

            //获取FORM数组
            string[] form_Edit_ID = { "hid_ccid", "txt_art_Title", "txt_art_Con", "hid_art_id" };

            string[] url_from = { "from" };
            string[] url_backurl = { "from_url" };
            //编辑
            if (xytools.url_existNoData(url_Edit))
            {
                if (xyStringClass.StringIsExistIN(xytools.url_get("action"), "edit"))
                {
                    if (xytools.url_existNoData(url_Edit_ID))
                    {
                        if (!xytools.form_existNoData(form_Edit_ID))
                        {
                            //是否有返回url
                            if (xytools.url_existNoData(url_from))
                            {
                                // Takes everything after the first "from=" in the decoded URL up
                                // to the end of the line, so later parameters are kept too:
                                // ".../article_edit.aspx?action=edit&aid=5&from=article.aspx?page=2"
                                // gives "article.aspx?page=2".
                                string _return_url = Regex.Match("@" + Server.UrlDecode(xyurl.GetCurrURL()), "(?<=from=).+").Value.ToString();
                                if (IsLocalUrl(_return_url))
                                {
                                    from_url = _return_url;
                                }
                            }
                            // Throws if "aid" is not an integer; this call is not inside a try
                            // block.
                            InintLoad(int.Parse(xytools.url_get("aid")));
                        }
                    }
                    if (xytools.form_existNoData(form_Edit_ID))
                    {
                        // A save is recognised by posted form fields together with the absence of
                        // "aid" in the URL, which keeps it apart from the initial load.
                        if (!xytools.url_existNoData(url_Edit_ID))
                        {
                            int n_UpDataState = 0;

                            // "0" in hid_ccid means no column was chosen; n_UpDataState stays 0,
                            // so the failure message below is also raised after this one.
                            if (xytools.form_get("hid_ccid") != "0")
                            {
                                n_UpDataState = UpData();
                            }
                            else
                            {
                                xytools.web_alert("所属栏目未选择!");
                            }
                            if (n_UpDataState > 0)
                            {
                                //是否有返回url
                                if (xytools.form_existNoData(url_backurl) && IsLocalUrl(xytools.form_get("from_url")))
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
                }
            }
            //删除
            if (xytools.url_existNoData(url_Edit))
            {
                // The arguments are in the opposite order to the edit check above.
                if (xyStringClass.StringIsExistIN("del", xytools.url_get("action")))
                {
                    if (xytools.url_existNoData(url_Edit_ID))
                    {
                        // Unlike the edit path, no posted-form check applies here; a delete action
                        // with "aid" is enough.
                        int nn_dataState = this.DelArt(int.Parse(xytools.url_get("aid")));
                        if (nn_dataState > 0)
                        {
                            //是否有删除后返回url
                            if (xytools.url_existNoData(url_from) && IsLocalUrl(xytools.url_get("from")))
                            {
                                xytools.web_alert_new_url("已删除!", xytools.url_get("from"));
                            }
                            else
                            {
                                xytools.web_alert_new_url("已删除!", "article.aspx");
                            }
                        }
                        // Page markup is suppressed after every delete attempt, whether it
                        // succeeded or not; on failure no message is issued.
                        this.Page.Visible = false;
                    }
                }
            }
        }
      
        /// <summary>
        /// Returns 1 when the update call returned without throwing and 0 otherwise; any parse
        /// failure on the form values below (int, DateTime, bool) lands in the catch and yields 0.
        /// </summary>
        protected int UpData()
        {
            int n = 0;
            try
            {
                model_article.art_ID = int.Parse(xytools.form_get("hid_art_id"));
                model_article.art_Attribute = xytools.form_get("ck_art_Attribute");
                model_article.art_Title = xytools.form_get("txt_art_Title");
                model_article.art_AbTitle = xytools.form_get("txt_art_AbTitle");
                model_article.art_TitleColor = xytools.form_get("txt_art_TitleColor");
                model_article.art_Tags = xytools.form_get("txt_art_Tags");
                // Both source parts are stored in one column joined by "|", for example "Agency"
                // and "page.html" become "Agency|page.html"; InintLoad splits them on the same
                // character.
                model_article.art_From = xytools.form_get("txt_art_From") +"|"+ xytools.form_get("txt_txt_art_From2");

                model_article.art_Author = xytools.form_get("txt_art_Author");
                model_article.art_Pic = xytools.form_get("txt_art_Pic");
                // The abstract is limited to 300 before storing.
                model_article.art_AbCon = xytools.CutString(xytools.form_get("txt_art_AbCon"), 300);
                model_article.art_Con = xytools.form_get("txt_art_Con");
                model_article.art_AddTime = DateTime.Parse(xytools.form_get("txt_art_AddTime"));
                model_article.art_PageWay = bool.Parse(xytools.form_get("ra_art_PageWay"));
                model_article.art_IsAllowComment = bool.Parse(xytools.form_get("ra_art_IsAllowComment"));
                model_article.art_Build = bool.Parse(xytools.form_get("ra_art_Build"));
                model_article.art_HtmlFile = xytools.form_get("txt_art_HtmlFile");
                model_article.art_HrefUrl = xytools.form_get("txt_art_HrefUrl");
                model_article.art_AudiTing = int.Parse(xytools.form_get("ra_art_AudiTing"));
                model_article.art_KeyWords = xytools.form_get("txt_art_KeyWords");
                model_article.art_Description = xytools.form_get("txt_art_Description");//描述

                model_article.CustomClassId = int.Parse(xytools.form_get("hid_ccid"));
                model_article.art_AddTime = DateTime.Parse(xytools.form_get("txt_art_AddTime"));
                // Falls back to user id 1 when the session holds no admin id or an empty one.
                if (Session["adm_id"] != null && Session["adm_id"].ToString() != "")
                {
                    model_article.art_Uid = int.Parse(Session["adm_id"].ToString());
                }
                else
                {
                    model_article.art_Uid = 1;
                }
                model_article.art_Ato = "dorbefen_AdminInfo";
                bll_article.Update(model_article);
                // Success is set once Update returns without throwing; its return value is not
                // checked.
                n = 1;

                // These saves run after the article update, so an exception from either is also
                // caught and turns the result into 0 even though Update has already been called.
                new AddLanguage { FiledId = model_article.art_ID.ToString() }.PostActionSave();
                new AddRes { FiledId = model_article.art_ID.ToString() }.PostActionSave();
            }
            catch
            {
                n = 0;
            }
            return n;
        }

        /// <summary>
        /// Does nothing further when GetModel returns null, leaving the display fields empty and
        /// both placeholders without controls.
        /// </summary>
        protected void InintLoad(int aid)
        {
            #region 基本信息加载
            model_article = bll_article.GetModel(aid);
            if (model_article != null)
            {
                str_cid = model_article.CustomClassId.ToString();
                str_art_id = model_article.art_ID.ToString();
                str_art_title = model_article.art_Title;
                str_art_con = model_article.art_Con;

                // The inverse of the "|" join in UpData: "Agency|page.html" gives "Agency" and
                // "page.html", while a value without "|" fills only the first part.
                string[] _str_from = model_article.art_From.ToString().Split('|');
                if (_str_from.Length > 1)
                {
                    str_art_from1 = _str_from[0].ToString();
                    str_art_from2 = _str_from[1].ToString();
                }
                else
                {
                    str_art_from1 = _str_from[0].ToString();
                }
                str_cname = bll_customclass.GetCnameBycid(int.Parse(model_article.CustomClassId.ToString()));
                E_DateNow =model_article.art_AddTime.ToString();
            #endregion

                #region 多语言信息
                AddLanguage ctrl_addlanguage = (AddLanguage)LoadControl("~/Manage/_control/AddLanguage.ascx");
                ctrl_addlanguage.FromTable = "dorbefen_Article";
                ctrl_addlanguage.FromLanguage = 3;

                MelnoLia.BLL.dorbefen_Language ctrl_addlanguage_lan = new MelnoLia.BLL.dorbefen_Language();
                // Fetches the stored translations for this article once, and each field item below
                // picks its own column value from this table.
                DataTable dt_article_lan = MelnoLia.BLL.dorbefen_Language.GetLanguageData("dorbefen_Article", model_article.art_ID.ToString(), "3");

                // Each item gives the column name, a label, the stored translated value and the
                // two further arguments the AddLanguage control expects.
                ctrl_addlanguage.ListFieldItem.Add(new AddLanguage.FieldItem("art_Title", "标题", MelnoLia.BLL.dorbefen_Language.GetFieldValueByData(dt_article_lan, "art_Title"), 1, "width:80%;"));
                ctrl_addlanguage.ListFieldItem.Add(new AddLanguage.FieldItem("art_AbTitle", "副标题", MelnoLia.BLL.dorbefen_Language.GetFieldValueByData(dt_article_lan, "art_AbTitle"), 1, "width:80%;"));
                ctrl_addlanguage.ListFieldItem.Add(new AddLanguage.FieldItem("art_AbCon", "内容摘要", MelnoLia.BLL.dorbefen_Language.GetFieldValueByData(dt_article_lan, "art_AbCon"), 1, "width:80%;"));
                ctrl_addlanguage.ListFieldItem.Add(new AddLanguage.FieldItem("art_Con", "内容", MelnoLia.BLL.dorbefen_Language.GetFieldValueByData(dt_article_lan, "art_Con"), 2, ""));
                ctrl_addlanguage.ListFieldItem.Add(new AddLanguage.FieldItem("art_KeyWords", "关键词", MelnoLia.BLL.dorbefen_Language.GetFieldValueByData(dt_article_lan, "art_KeyWords"), 1, "width:100%;height:30px;"));
                ctrl_addlanguage.ListFieldItem.Add(new AddLanguage.FieldItem("art_Description", "描述", MelnoLia.BLL.dorbefen_Language.GetFieldValueByData(dt_article_lan, "art_Description"), 1, "width:100%;height:30px;"));

                // InitLoad is called after all field items are added, then the control is placed
                // in the page.
                ctrl_addlanguage.InitLoad();
                pLanguage.Controls.Add(ctrl_addlanguage);
                #endregion

                #region 资源加载
                AddRes ctrl_addres = (AddRes)LoadControl("~/Manage/_control/AddRes.ascx");
                ctrl_addres.FromTable = "dorbefen_Article";
                ctrl_addres.FiledId = this.str_art_id;

                MelnoLia.Basic.BLL.dorbefen_Res bllres = new MelnoLia.Basic.BLL.dorbefen_Res();
                // The filter is built with string.Format; FiledId comes from the integer art_ID,
                // so the id part is always numeric.
                List<MelnoLia.Data.Model.dorbefen_Res> List_res = bllres.GetModelList(string.Format("res_Key_Table='{0}' and res_Key_Id={1}", ctrl_addres.FromTable, ctrl_addres.FiledId));
                List<AddRes.FieldItem> _listResItem = new List<AddRes.FieldItem>();

                foreach (MelnoLia.Data.Model.dorbefen_Res modelres in List_res)
                {
                    // Each resource gets its own list of four field items, and
                    // ctrl_addres.ListItem receives one such list per resource, in the order
                    // GetModelList returns them.
                    _listResItem = new List<AddRes.FieldItem>();
                    _listResItem.Add(new AddRes.FieldItem("res_Id", "资源id", modelres.res_ID.ToString(), 6, "width:80%"));
                    _listResItem.Add(new AddRes.FieldItem("res_Title", "资源标题", modelres.res_Title, 1, "width:80%"));
                    _listResItem.Add(new AddRes.FieldItem("res_Con", "资源内容介绍", modelres.res_Con, 4, "width:80%; height:50;"));
                    _listResItem.Add(new AddRes.FieldItem("res_Url", "选择本地资源", modelres.res_Url, 5, "width:80%"));

                    ctrl_addres.ListItem.Add(_listResItem);
                }
                ctrl_addres.InitLoad();
                pRes.Controls.Add(ctrl_addres);
                #endregion
            }
        }

        /// <summary>
        /// Returns 1 when Delete returns without throwing and 0 when it throws; the exception
        /// itself is discarded.
        /// </summary>
        protected int DelArt(int aid)
        {
            int n = 0;
            try
            {
                bll_article.Delete(aid);
                n = 1;
            }
            catch
            {
            }
            return n;
        }

        /// <summary>
        /// Accepts only relative addresses. Empty input, any control character, a leading pair of
        /// slashes or backslashes in any mix, and a colon before the first '/', '\\', '?' or '#'
        /// are all rejected.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            foreach (char c in url)
            {
                if (char.IsControl(c))
                {
                    return false;
                }
            }
            string s = url.Trim();
            // Rejects protocol-relative forms such as "//host/page" or "\\host\page", which would
            // lead to another host.
            if (s.Length > 1 && (s[0] == '/' || s[0] == '\\') && (s[1] == '/' || s[1] == '\\'))
            {
                return false;
            }
            int end = s.IndexOfAny(new[] { '/', '\\', '?', '#' });
            string head = end < 0 ? s : s.Substring(0, end);
            return head.IndexOf(':') < 0;
        }
    }
}
