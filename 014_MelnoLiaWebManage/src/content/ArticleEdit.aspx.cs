/*
 * Loads, saves and deletes a single article, depending on the "action" query value. An edit
 * request with "aid" in the URL and no posted form fields goes to InintLoad. InintLoad fills the
 * public string fields that the markup reads, and it builds the language and resource child
 * controls into the pLanguage and pRes placeholders. A post that carries the form fields and no
 * "aid" goes to UpData, which copies every posted field into model_article, updates the row, saves
 * the child controls' data and then redirects. A delete request goes to DelArt and then redirects
 * to the "from" address only when IsLocalUrl accepts it; the edit and delete checks run
 * independently of each other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using MelnoLia.Basic;
using MelnoLia.Data.Build;
using MelnoLia.Parse;
using static MelnoLia.Parse.BodyInfo.Repeate;
using MelnoLia.Utility;
using MelnoLia.Web.Manage._control;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage.Content
{
    using BLL = MelnoLia.Basic.BLL;
    using Model = MelnoLia.Data.Model;
    public partial class ArticleEdit : ManageBasicPage
    {
       /// <summary>
       /// Shared business objects plus the model that InintLoad fills on load and UpData fills on
       /// save.
       /// </summary>
       BLL.dorbefen_Article bll_article = new BLL.dorbefen_Article();
       public Model.dorbefen_Article model_article = new Model.dorbefen_Article();
       BLL.dorbefen_CustomClass bll_customclass = new BLL.dorbefen_CustomClass();
      
       /// <summary>
       /// Public strings that the markup renders; they stay empty unless InintLoad finds the
       /// article.
       /// </summary>
       public string str_cid = string.Empty;
       public string str_cname = string.Empty;
       public string str_art_title = string.Empty;
       public string str_art_con = string.Empty;
       public string str_art_id = string.Empty;
       public string str_art_from1 = string.Empty;
       public string str_art_from2 = string.Empty;
       public string E_DateNow = string.Empty;
       public string from_url = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            //更新
            String[] act = new string[] { "action" };
            String[] act_url = new string[] { "aid" };
            String[] act_fromdata = new string[] { "hid_ccid", "txt_art_Title", "txt_art_Con", "hid_art_id" };

            String[] from_code = new string[] { "from" };
            String[] from_url_list = new string[] { "from_url" };

            if (xytools.url_existNoData(act) && MelnoLia.Utility.xyStringClass.StringIsExistIN(xytools.url_get("action"),"edit"))
            {
                if (xytools.url_existNoData(act_url) && !xytools.form_existNoData(act_fromdata))
                {

                    if (xytools.url_existNoData(from_code))
                    { 
                        //最终访问的URL
                        from_url = System.Text.RegularExpressions.Regex.Match("@" + Server.UrlDecode(xyurl.GetCurrURL()), @"(?<=from=).+").Value.ToString();
                       
                    }

                    // A non-numeric aid makes int.Parse throw out of Page_Load, because nothing
                    // here catches it.
                    InintLoad(int.Parse(xytools.url_get("aid")));
                    
                }


                // The save runs only when the fields were posted and the URL carries no aid, so
                // the load branch above and this branch never run on the same request.
                if (xytools.form_existNoData(act_fromdata) && !xytools.url_existNoData(act_url))
                {
                    
                    int up = 0;

                    // A category id of "0" means none was chosen; up then stays 0, so the failure
                    // alert further down also runs.
                    if(xytools.form_get("hid_ccid")!="0")
                    {
                        up = UpData();        
                    }
                    else
                    {
                        xytools.web_alert("所属栏目未选择!");
                    }


                    if (up > 0)
                    {
                        // After a successful save, the page returns to the posted from_url if
                        // there is one, otherwise to the article list.
                        if (xytools.form_existNoData(from_url_list))
                        {
                            xytools.web_alert_new_url("已更新!", xytools.form_get("from_url"));
                        }
                        else
                        {
                            xytools.web_alert_new_url("已更新!", "ArticleList.aspx");
                        }
                    }
                    else
                    {
                        xytools.web_alert("更新失败!");
                    }
                }

            }

            //删除
            if (xytools.url_existNoData(act) && MelnoLia.Utility.xyStringClass.StringIsExistIN("del",xytools.url_get("action")))
            {
                if (xytools.url_existNoData(act_url))
                {
                    int up = DelArt(int.Parse(xytools.url_get("aid")));


                    if (up > 0)
                    {

                        // The "from" value is used as a redirect target only when IsLocalUrl
                        // accepts it; any other value falls back to the list page.
                        if (xytools.url_existNoData(from_code) && IsLocalUrl(xytools.url_get("from")))
                        {
                            xytools.web_alert_new_url("已删除!", xytools.url_get("from"));
                        }
                        else
                        { 
                            xytools.web_alert_new_url("已删除!", "ArticleList.aspx");
                        }
                    }
                    // The page's own controls are hidden after every delete attempt, whether it
                    // succeeded or failed.
                    Page.Visible = false;
                }
            }

        }

        /// <summary>
        /// Returns 1 only when the article update and both child saves finish without throwing. Any
        /// parse failure (the int, DateTime or bool fields) or any exception from the saves ends in
        /// the catch and returns 0.
        /// </summary>
        protected int UpData()
        {
            int up = 0;
            try
            {
                this.model_article.art_ID = int.Parse(xytools.form_get("hid_art_id"));
                this.model_article.art_Attribute = xytools.form_get("ck_art_Attribute");
                this.model_article.art_Title = xytools.form_get("txt_art_Title");
                this.model_article.art_AbTitle = xytools.form_get("txt_art_AbTitle");
                this.model_article.art_TitleColor = xytools.form_get("txt_art_TitleColor");
                this.model_article.art_Tags = xytools.form_get("txt_art_Tags");
                // The two source parts are joined with "|"; InintLoad splits them apart again, so
                // a "|" inside the first part would shift the split.
                this.model_article.art_From = xytools.form_get("txt_art_From") + "|" + xytools.form_get("txt_txt_art_From2");
                this.model_article.art_Author = xytools.form_get("txt_art_Author");
                this.model_article.art_Pic = xytools.form_get("txt_art_Pic");
                // The abstract is shortened by CutString with a limit of 300 before it is stored.
                this.model_article.art_AbCon = xytools.CutString(xytools.form_get("txt_art_AbCon"), 300);
                this.model_article.art_Con = xytools.form_get("txt_art_Con");
                this.model_article.art_AddTime = DateTime.Parse(xytools.form_get("txt_art_AddTime"));            
                this.model_article.art_PageWay = bool.Parse(xytools.form_get("ra_art_PageWay"));
                this.model_article.art_IsAllowComment = bool.Parse(xytools.form_get("ra_art_IsAllowComment"));
                this.model_article.art_Build = bool.Parse(xytools.form_get("ra_art_Build"));
                this.model_article.art_HtmlFile = xytools.form_get("txt_art_HtmlFile");
                this.model_article.art_HrefUrl = xytools.form_get("txt_art_HrefUrl");
                this.model_article.art_AudiTing = int.Parse(xytools.form_get("ra_art_AudiTing"));
                this.model_article.art_KeyWords = xytools.form_get("txt_art_KeyWords");
                this.model_article.art_Description = xytools.form_get("txt_art_Description");
                this.model_article.CustomClassId = Int32.Parse(xytools.form_get("hid_ccid"));
                this.model_article.art_AddTime = DateTime.Parse(xytools.form_get("txt_art_AddTime"));

                // The editing admin's id comes from the session; a missing or empty value falls
                // back to user id 1.
                if (this.Session["adm_id"] != null && this.Session["adm_id"].ToString() != "")
                {
                    //文章所属编辑用户id
                    model_article.art_Uid = int.Parse(this.Session["adm_id"].ToString());
                }
                else
                {
                    model_article.art_Uid = 1;
                }

                model_article.art_Ato = "dorbefen_AdminInfo";
                bll_article.Update(model_article);

                // up is set before the child saves run, but an exception in either of them reaches
                // the catch, which resets it to 0.
                up = 1;
                
                //多语言
                AddLanguage A_Language = new AddLanguage();
                // The translations posted for this article are saved under its id.
                A_Language.FiledId = model_article.art_ID.ToString();
                A_Language.PostActionSave();

                //资源
                AddRes A_Res = new AddRes();
                // The posted resource entries are saved under the same article id.
                A_Res.FiledId = model_article.art_ID.ToString();
                A_Res.PostActionSave();

                
            }
            catch
            { 
                up = 0;
            }

            return up;
        }

        /// <summary>
        /// Absolute http or https addresses pass only when their host and port match the current
        /// request's, compared without case. Any other value must be non-empty and a well-formed
        /// relative URI. It must not start with "//" or "/\", because browsers read those as a link
        /// to another host. It must also contain no quote, backslash or angle bracket.
        /// "ArticleList.aspx?page=2" passes; "//host/x" fails.
        /// </summary>
        private bool IsLocalUrl(string url)
        {
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                return string.Equals(uri.Authority, Request.Url.Authority, StringComparison.OrdinalIgnoreCase);
            }
            return !string.IsNullOrEmpty(url)
                && Uri.IsWellFormedUriString(url, UriKind.Relative)
                && !url.StartsWith("//")
                && !url.StartsWith("/\\")
                && url.IndexOfAny(new char[] { '\'', '"', '\\', '<', '>' }) < 0;
        }

        /// <summary>
        /// Fills the page fields and builds the child controls from the stored article. When
        /// GetModel returns null, every field stays empty and no child controls are added.
        /// </summary>
        protected void InintLoad(int aid)
        {
                model_article = bll_article.GetModel(aid); ;              
                if (model_article != null)
                {
                    str_cid = model_article.CustomClassId.ToString();
                    str_art_id = model_article.art_ID.ToString();
                    str_art_title = model_article.art_Title;
                    str_art_con = model_article.art_Con;
                    // Splits the stored source apart again: "News|Daily" gives from1 "News" and
                    // from2 "Daily", and a value without "|" fills only from1.
                    String[] Artfrom = model_article.art_From.ToString().Split('|');
                    if (Artfrom.Length > 1)
                    {
                        str_art_from1 = Artfrom[0].ToString();
                        str_art_from2 = Artfrom[1].ToString();
                    }
                    else
                    {
                        str_art_from1 = Artfrom[0].ToString();
                    }

                    str_cname = ColumnServer.GetColunNameByid(int.Parse(model_article.CustomClassId.ToString()));
                    E_DateNow = model_article.art_AddTime.ToString();

                    //多语言
                    AddLanguage A_Language = (AddLanguage)LoadControl("~/Manage/_control/AddLanguage.ascx");
                    A_Language.FromTable = "dorbefen_Article";
                    // The language number set on the control and the "3" passed to GetLanguageData
                    // must match, so that the control edits the same translations it was loaded
                    // with.
                    A_Language.FromLanguage = 3;
                    BLL.dorbefen_Language bll_la = new BLL.dorbefen_Language();

                    DataTable la_dt = BLL.dorbefen_Language.GetLanguageData("dorbefen_Article", model_article.art_ID.ToString(), "3");
                    // Each field item is prefilled from the stored translation rows by its field
                    // name, with a caption, an editor type and an inline style.
                    A_Language.ListFieldItem.Add(new AddLanguage.FieldItem("art_Title", "标题", BLL.dorbefen_Language.GetFieldValueByData(la_dt, "art_Title"), AddLanguage.FieldType.TextBox, "width:80%;"));
                    A_Language.ListFieldItem.Add(new AddLanguage.FieldItem("art_AbTitle", "副标题", BLL.dorbefen_Language.GetFieldValueByData(la_dt, "art_AbTitle"), AddLanguage.FieldType.TextBox, "width:80%;"));
                    A_Language.ListFieldItem.Add(new AddLanguage.FieldItem("art_AbCon", "内容摘要", BLL.dorbefen_Language.GetFieldValueByData(la_dt, "art_AbCon"), AddLanguage.FieldType.TextBox, "width:80%;"));
                    A_Language.ListFieldItem.Add(new AddLanguage.FieldItem("art_Con", "内容", BLL.dorbefen_Language.GetFieldValueByData(la_dt, "art_Con"), AddLanguage.FieldType.EditControl, ""));
                    A_Language.ListFieldItem.Add(new AddLanguage.FieldItem("art_KeyWords", "关键词", BLL.dorbefen_Language.GetFieldValueByData(la_dt, "art_KeyWords"), AddLanguage.FieldType.TextBox, "width:100%;height:30px;"));
                    A_Language.ListFieldItem.Add(new AddLanguage.FieldItem("art_Description", "描述", BLL.dorbefen_Language.GetFieldValueByData(la_dt, "art_Description"), AddLanguage.FieldType.TextBox, "width:100%;height:30px;"));
                    // InitLoad runs after every field item has been added and before the control
                    // joins the page.
                    A_Language.InitLoad();
                    pLanguage.Controls.Add(A_Language);


                    //资源
                    AddRes A_Res = (AddRes)LoadControl("~/Manage/_control/AddRes.ascx");
                    A_Res.FromTable = "dorbefen_Article";
                    A_Res.FiledId = str_art_id;
                    BLL.dorbefen_Res bll_res = new BLL.dorbefen_Res();
                    // Selects the resources stored for this table and article id.
                    var res = bll_res.GetModelList(string.Format("res_Key_Table='{0}' and res_Key_Id={1}", A_Res.FromTable, A_Res.FiledId));
                    List<AddRes.FieldItem> Listradio = new List<AddRes.FieldItem>();
                    foreach (Model.dorbefen_Res m_res in res)
                    {
                        // A fresh list for each resource gives every stored resource its own group
                        // of four inputs, the hidden id carrying the resource id.
                        Listradio = new List<AddRes.FieldItem>();
                        Listradio.Add(new AddRes.FieldItem("res_Id", "资源id", m_res.res_ID.ToString(), AddRes.FieldType.eHidden, "width:80%"));
                        Listradio.Add(new AddRes.FieldItem("res_Title", "资源标题", m_res.res_Title, AddRes.FieldType.TexeBox, "width:80%"));
                        Listradio.Add(new AddRes.FieldItem("res_Con", "资源内容介绍", m_res.res_Con, AddRes.FieldType.TextArea, "width:80%; height:50;"));
                        Listradio.Add(new AddRes.FieldItem("res_Url", "选择本地资源", m_res.res_Url, AddRes.FieldType.eUpload, "width:80%"));
                        A_Res.ListItem.Add(Listradio);
                    }

                    // InitLoad renders the collected groups; with no stored resources the list is
                    // empty.
                    A_Res.InitLoad();
                    pRes.Controls.Add(A_Res);

                }
        }

        /// <summary>
        /// Returns 1 when Delete returns without throwing and 0 when it throws; Delete's own return
        /// value is not inspected.
        /// </summary>
        protected int DelArt(int aid)
        {
            int del = 0;
            try
            {
                bll_article.Delete(aid);

                del = 1;
            }
            catch
            {

            }
            finally
            {

            }

            return del;
        }
    }
}
