/*
 * The page code-behind picks one of three paths from the "action" query value. "edit" copies
 * posted form fields into model_content, saves it and reports the result with an alert and
 * redirect. "del" removes a content record and its field values, then redirects. Any other request
 * loads an existing record and builds the custom-field editor. InintLoad fills the public fields
 * from the stored record and its values, and AddContent turns them into one editor control inside
 * phContent.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MelnoLia.Utility;
using MelnoLia.Model;
using MelnoLia.BLL;
using MelnoLia.Parse;
using MelnoLia.CMS;
using MelnoLia.CMS.Build;

namespace MelnoLia.Web.Manage.Content
{
    using Model = MelnoLia.Data.Model;
    public partial class Content_Edit : MelnoLia.Web.UI.ManagePagebasic
    {
        /// <summary>
        /// Only the display path sets this, to the server's current time as a string.
        /// </summary>
        public string E_DateNow = string.Empty;
        public string E_BuildPattern = string.Empty;
        /// <summary>
        /// On the display path this holds the text after "from=" in the decoded current URL; on
        /// other paths it stays empty.
        /// </summary>
        public string from_url = string.Empty;
        #region 内容类接口实例化
        private Basic.BLL.dorbefen_Content bll_content = new Basic.BLL.dorbefen_Content();//内容类实例化
        private BLL.dorbefen_ContentValue bll_contentvalue = new BLL.dorbefen_ContentValue();
        public Model.dorbefen_Content model_content = new Model.dorbefen_Content();//内容Model实例化
        public List<Model.dorbefen_ContentValue> contentValueList = new List<Model.dorbefen_ContentValue>();//内容值List
        #endregion

        /// <summary>
        /// Stays 0 when the content has no stored values, so the item query in InintLoad then asks
        /// for TypeId=0.
        /// </summary>
        public int TypeId = 0;
        public int ContentId = 0;
        public int str_cid = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            //更新
            if (xytools.url_existNoData(new string[] { "action" }) && xytools.url_get("action") == "edit")
            {
                // UpContent yields 1 when every step ran without throwing and 0 otherwise, so only
                // an exception leads to the failure alert.
                int res = UpContent();
                if (res > 0)
                {
                    // A non-empty posted from_url field sets the redirect target; without it the
                    // list page is used.
                    if (xytools.form_existNoData(new string[] { "from_url" }))
                    {
                        xytools.web_alert_new_url("已更新!", xytools.form_get("from_url"));
                    }
                    else
                    {
                        xytools.web_alert_new_url("已更新!", "Content.aspx");
                    }
                }
                else
                {
                    xytools.web_alert("更新失败!");
                }
            }//删除
            else if (xytools.url_existNoData(new string[] { "action" }) && xytools.url_get("action") == "del")
            {
                try
                {
                    // Hides the page's own controls for this request, so only the alert and
                    // redirect output are meant to reach the browser.
                    Page.Visible = false;
                    this.ContentId = xytools.StringToInt(xytools.url_get("ContentId"), 0);
                    // The content row is deleted first; the value rows below are removed whatever
                    // this returns.
                    bool deleted = bll_content.Delete(ContentId);
                    // DeleteList receives a select statement that lists the ValueIds belonging to
                    // this ContentId.
                    bll_contentvalue.DeleteList("select ValueId from dorbefen_ContentValue where ContentId=" + this.ContentId);
                    if (deleted)
                    {
                        // The "from" query value is used only when IsLocalUrl accepts it.
                        if (xytools.url_existNoData(new string[] { "from" }) && IsLocalUrl(xytools.url_get("from")))
                        {
                            xytools.web_alert_new_url("已删除!", xytools.url_get("from"));
                        }
                        else
                        {
                            xytools.web_alert_new_url("已删除!", "Content.aspx");
                        }

                    }
                }
                catch
                {
                }
            }
            else
            {
                this.E_DateNow = DateTime.Now.ToString();
                this.ContentId = xytools.StringToInt(xytools.url_get("contentId"), 0);
                BuildInfo buildInfo = new BuildInfo();
                this.E_BuildPattern = buildInfo.GetBuildPattern();
                if (xytools.url_existNoData(new string[] { "from" }))
                {
                    // The lookbehind takes everything after the first "from=" up to the line end,
                    // so "...?contentId=5&from=Content.aspx?cid=2" yields "Content.aspx?cid=2",
                    // query string included.
                    from_url = Regex.Match("@" + Server.UrlDecode(MelnoLia.Utility.xyurl.GetCurrURL()), @"(?<=from=).+").Value.ToString();
                }
                //初始化编辑器内容
                InintLoad(ContentId);
            }
        }
        /// <summary>
        /// Absolute http or https URLs pass only when host and port match the current request,
        /// ignoring case. Any other URL must be non-empty, well formed as relative, not start with
        /// "//" or "/\", and hold no quote, backslash or angle bracket. "Content.aspx?cid=3"
        /// passes; "//host/x" fails.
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

        //更新内容
        protected int UpContent()
        {
            // Keeps the 0 result unless the update and all three control saves finish.
            int res = 0;
            try
            {
                #region 实例化内容Model
                // int.Parse, bool.Parse and DateTime.Parse throw on a missing or malformed field;
                // the catch below then turns that into a 0 result.
                model_content.ContentId = int.Parse(xytools.form_get("hid_content_id"));
                model_content.Attribute = xytools.form_get("ck_content_Attribute");
                model_content.Title = xytools.form_get("txt_content_Title");
                model_content.AbTitle = xytools.form_get("txt_content_AbTitle");
                model_content.TitleColor = xytools.form_get("txt_content_TitleColor");
                model_content.Tags = xytools.form_get("txt_content_Tags");
                model_content.Pic = xytools.form_get("txt_content_Pic");
                model_content.AbCon = xytools.form_get("txt_content_AbCon");
                model_content.Con = xytools.form_get("txt_content_Con");
                // bool.Parse accepts only "True" or "False", in any letter case, so the radio
                // values must post exactly those words.
                model_content.PageWay = bool.Parse(xytools.form_get("ra_content_PageWay"));
                model_content.IsAllowComment = bool.Parse(xytools.form_get("ra_content_IsAllowComment"));
                model_content.Build = bool.Parse(xytools.form_get("ra_content_Build"));
                model_content.HtmlFile = xytools.form_get("txt_content_HtmlFile");
                model_content.HrefUrl = xytools.form_get("txt_content_HrefUrl");
                model_content.AudiTing = int.Parse(xytools.form_get("ra_content_AudiTing"));
                model_content.KeyWords = xytools.form_get("txt_content_KeyWords");
                model_content.Description = xytools.form_get("txt_content_Description");
                model_content.CustomClassId = int.Parse(xytools.form_get("hid_ccid"));
                //文章基本参数
                model_content.AddTime = DateTime.Parse(xytools.form_get("txt_content_AddTime"));
                // AddTime comes from the form, while UpDateTime is always the server time of this
                // save.
                model_content.UpDateTime = DateTime.Now;
                // The editor id comes from the adm_id session value when present, otherwise 1 is
                // stored.
                if (Session["adm_id"] != null && Session["adm_id"].ToString() != "")
                {
                    model_content.Uid = int.Parse(Session["adm_id"].ToString());
                }
                else
                {
                    model_content.Uid = 1;
                }
                model_content.Ato = "dorbefen_AdminInfo";
                #endregion

                #region 执行更新操作
                // res becomes 1 once Update returns without throwing.
                bll_content.Update(model_content);
                res = 1;

                // The three child controls save their own data under this ContentId after the
                // content row is updated. An exception here still resets res to 0, although the
                // row update has already run.
                new _control.AddLanguage { FiledId = model_content.ContentId.ToString() }.PostActionSave();
                new _control.AddRes { FiledId = model_content.ContentId.ToString() }.PostActionSave();
                new _control.AddContent { FileId = model_content.ContentId }.PostActionSave();
                #endregion
            }
            catch { res = 0; }
            return res;
        }
        //初始化加载编辑器内容
        protected void InintLoad(int ContentId)
        {
            // A missing or non-numeric contentId gives 0, which leaves the default empty model and
            // adds no editor control.
            if (ContentId == 0)
            {
            }
            else
            {
                model_content = bll_content.GetModel(ContentId);//获取内容
                //自定义栏目编号（栏目别称）
                str_cid = xytools.StringToInt(model_content.CustomClassId.ToString(), 0);
                // Every stored value of this content is read once, and each item is later matched
                // against this list.
                contentValueList = new BLL.dorbefen_ContentValue().GetModelList("ContentId=" + ContentId);
                if (contentValueList != null && contentValueList.Count > 0)
                {
                    // The type is taken from the item of the first stored value only, and its
                    // TypeId selects which items the editor shows.
                    Model.dorbefen_ContentItem contentItem = new BLL.dorbefen_ContentItem().GetModel(xytools.StringToInt(contentValueList[0].ItemId.ToString(), 0));
                    TypeId = xytools.StringToInt(contentItem.TypeId.ToString(), 0);
                }
                List<Model.dorbefen_ContentItem> _contentItemList = new BLL.dorbefen_ContentItem().GetModelList("TypeId=" + TypeId);
                using (List<Model.dorbefen_ContentItem>.Enumerator _cienum = _contentItemList.GetEnumerator())
                {
                    // One AddContent control is loaded and then gets one FieldItem for each item
                    // of the type.
                    _control.AddContent AddContentControl = (_control.AddContent)LoadControl("~/Manage/_control/AddContent.ascx");
                    while (_cienum.MoveNext())
                    {
                        Model.dorbefen_ContentItem ci = _cienum.Current;
                        // Matches a stored value by ItemId; cv is null when the item has no saved
                        // value yet.
                        Model.dorbefen_ContentValue cv = contentValueList.Find(delegate(Model.dorbefen_ContentValue _cv) { return _cv.ItemId == ci.ItemId; });
                        string FieldHTML = string.Empty, valueId = string.Empty, ItemId = string.Empty;
                        // With a match, the field shows the stored ValueDate and keeps its
                        // ValueId. Without one, valueId stays empty and only the item's own ItemId
                        // is passed on.
                        if (cv != null)
                        {
                            if (!string.IsNullOrEmpty(cv.ValueDate))
                            {
                                FieldHTML = cv.ValueDate;
                            }
                            if (cv.ValueId != null)
                            {
                                valueId = cv.ValueId.ToString();
                            }
                            if (cv.ItemId != null)
                            {
                                ItemId = cv.ItemId.ToString();
                            }
                        }
                        else
                        {
                            ItemId = ci.ItemId.ToString();
                        }

                        // Each entry pairs the item's name and form element id with the stored
                        // value and the ids found above.
                        AddContentControl.ListFieldItem.Add(new _control.AddContent.FieldItem("", ci.ItemName, FieldHTML, 1, ci.FormElementsId.ToString(), valueId, ItemId));
                    }
                    // InitLoad runs only after all field items are added and before the control
                    // joins phContent.
                    AddContentControl.InitLoad();
                    phContent.Controls.Add(AddContentControl);

                }
            }
        }

    }
}
