/*
 * Edits or deletes one content item, and fills the edit form. Page_Load picks its path from the
 * action query value. With "edit" it calls UpContent, which rebuilds model_content from the posted
 * form, updates it, and then saves the language, resource and pagination data under the same
 * ContentId. With "del" it deletes the item named by ContentId. Otherwise InintLoad copies the
 * stored item into public fields for the form. Return addresses from the form or query string go
 * through LocalReturnUrl, which keeps only same-host or plain relative addresses and otherwise
 * falls back to the list page.
 */
using System;
using System.Linq;
using System.Web;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Data.Model;
using MelnoLia.Basic.BLL;
using MelnoLia.Web._App_GlobalCache;
using MelnoLia.Utility;
using MelnoLia.Action.Build;
using MelnoLia.Web.Manage.Block;
using MelnoLia.Web.Manage._control;

namespace MelnoLia.Web.Manage.Content {
    /// <summary>
    /// 编辑发布内容信息
    /// 以contentId为索引
    /// </summary>
    public partial class EditContent : UI.ManageBasicPage {
        #region 参数
        public string E_DateNow = string.Empty;
        public string E_BuildPattern = string.Empty;
        public string strAddTime = string.Empty;
        /// <summary>
        /// Return address taken from the "from" part of the current URL and rendered into the form
        /// so the update can redirect back.
        /// </summary>
        public string from_url = string.Empty;
        public int TypeId = 0;
        public int ContentId = 0;
        /// <summary>
        /// Category id of the loaded item, used by the form to preselect its category.
        /// </summary>
        public int str_cid = 0;
        Basic.BLL.dorbefen_Content bll_content = new Basic.BLL.dorbefen_Content();
        /// <summary>
        /// Filled by InintLoad for display, or by UpContent from the form before the update.
        /// </summary>
        public Data.Model.dorbefen_Content model_content = new Data.Model.dorbefen_Content();
        #endregion

        #region 属性
        /// <summary>
        /// Template id and the fifteen UsualN values copied from the stored item by InintLoad so
        /// the page can render them; they stay empty when no item is loaded.
        /// </summary>
        public int dtid = 0;
        public string Usual1 = string.Empty;
        public string Usual2 = string.Empty;
        public string Usual3 = string.Empty;
        public string Usual4 = string.Empty;
        public string Usual5 = string.Empty;
        public string Usual6 = string.Empty;
        public string Usual7 = string.Empty;
        public string Usual8 = string.Empty;
        public string Usual9 = string.Empty;
        public string Usual10 = string.Empty;
        public string Usual11 = string.Empty;
        public string Usual12 = string.Empty;
        public string Usual13 = string.Empty;
        public string Usual14 = string.Empty;
        public string Usual15 = string.Empty;
        #endregion

        #region 页面初始

        /// <summary>
        /// Runs on every request, postback or not, so the action query value alone decides between
        /// update, delete and display.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            string[] url_exist_checkList = new string[] { "action" };
            string[] url_del_checkList = new string[] { "aid" };
            string[] post_form_checkList = new string[] { "hid_ccid", "txt_art_Title", "txt_art_Con", "hid_art_id" };
            string[] url_check = new string[] { "from" };
            // The update path uses the posted from_url as its return address, while the delete
            // path uses the "from" query value from url_check.
            string[] form_check = new string[] { "from_url" };


            //如果来源为编辑页
            if (xytools.url_existNoData(url_exist_checkList) && xytools.url_get("action") == "edit") {
                // UpContent returns 1 on success and 0 on any exception; it does not return the
                // content id.
                int cId = UpContent();
                if (cId > 0) {
                    if (xytools.form_existNoData(form_check)) {
                        // The posted return address is kept only if LocalReturnUrl accepts it,
                        // otherwise the list page is used.
                        xytools.web_alert_new_url("已更新!", LocalReturnUrl(xytools.form_get("from_url"), "CustomContentList.aspx"));
                    }
                    else {
                        xytools.web_alert_new_url("已更新!", "CustomContentList.aspx");
                    }
                }
                else {
                    xytools.web_alert("更新失败!");
                }
            }
            else if (xytools.url_existNoData(url_exist_checkList) && xytools.url_get("action") == "del") { //如果来源为删除操作
                try {
                    // The page is hidden so only the alert and redirect script reach the browser.
                    this.Page.Visible = false;
                    // A missing or non-numeric ContentId becomes 0 through the default passed to
                    // StringToInt.
                    ContentId = xytools.StringToInt(xytools.url_get("ContentId"), 0);
                    // When Delete returns false, no alert is shown and the hidden page gives no
                    // response text.
                    bool cId = bll_content.Delete(ContentId);
                    if (cId) {
                        if (xytools.url_existNoData(url_check)) {
                            xytools.web_alert_new_url("已删除!", LocalReturnUrl(xytools.url_get("from"), "CustomContentList.aspx"));
                        }
                        else {
                            xytools.web_alert_new_url("已删除!", "CustomContentList.aspx");
                        }
                    }
                }
                catch {
                }
            }
            else {
                E_DateNow = DateTime.Now.ToString();
                ContentId = xytools.StringToInt(xytools.url_get("contentId"), 0);
                BuildInfo BI = new BuildInfo();
                E_BuildPattern = BI.GetBuildPattern();
                if (xytools.url_existNoData(url_check)) {
                    // Takes everything after the first "from=" in the decoded current URL, e.g.
                    // "EditContent.aspx?contentId=5&from=List.aspx?p=2" gives "List.aspx?p=2"; any
                    // later parameters are included too.
                    from_url = Regex.Match("@" + Server.UrlDecode(xyurl.GetCurrURL()), "(?<=from=).+").Value.ToString();
                }
                // A ContentId of 0 leaves every display field at its default.
                InintLoad(ContentId);
            }

        }
        #endregion

        #region 更新内容信息
        /// <summary>
        /// The record key comes from the posted ContentId. Every posted field, including add time
        /// and the flags, is written back, and the language, resource and pagination saves run only
        /// if Update did not throw. Exceptions are logged and reported as 0.
        /// </summary>
        protected int UpContent() {
            int cId = 0;

            try
            {
                model_content.ContentId = SafeConvert.ToInt(xytools.form_get("ContentId"));
                model_content.Attribute = xytools.form_get("ck_art_Attribute");
                model_content.Title = xytools.form_get("txt_art_Title");
                model_content.AbTitle = xytools.form_get("txt_art_AbTitle");
                model_content.TitleColor = xytools.form_get("txt_art_TitleColor");
                model_content.Tags = xytools.form_get("txt_art_Tags");
                model_content.Pic = xytools.form_get("txt_art_Pic");
                model_content.AbCon = xytools.form_get("txt_art_AbCon");
                model_content.Con = xytools.form_get("txt_art_Con");
                // DateTime.Parse throws on empty or malformed text, so a bad add time makes the
                // whole update return 0.
                model_content.AddTime = DateTime.Parse(xytools.form_get("txt_art_AddTime"));
                // These three flags use SafeConvert.ToBoolen instead of bool.Parse.
                model_content.PageWay = SafeConvert.ToBoolen(xytools.form_get("ra_art_PageWay"));
                model_content.IsAllowComment = SafeConvert.ToBoolen(xytools.form_get("ra_art_IsAllowComment"));
                model_content.IsCreated = SafeConvert.ToBoolen(xytools.form_get("ra_art_Build"));
                // Same path rule as on create: "/" + build pattern + "/" + file name + extension
                // part.
                string strHtmlFile = string.Format("/{0}/{1}{2}", xytools.form_get("txt_BuildPattern"), xytools.form_get("txt_art_HtmlFile"), xytools.form_get("txt_art_HtmlFile2"));
                model_content.HtmlFile = strHtmlFile;
                 model_content.HrefUrl = xytools.form_get("txt_art_HrefUrl");
                model_content.AudiTing = SafeConvert.ToInt(xytools.form_get("ra_art_AudiTing"));
                model_content.KeyWords = xytools.form_get("txt_art_KeyWords");
                model_content.Description = xytools.form_get("txt_art_Description");
                model_content.CustomClassId = SafeConvert.ToInt(xytools.form_get("hid_ccid"));
                // The last editor becomes the stored author id.
                model_content.Uid = CurrentAdminUser.adm_ID;
                model_content.UpDateTime = DateTime.Now;
                model_content.Ato = "dorbefen_AdminInfo";
                model_content.TempleteId = SafeConvert.ToInt(xytools.form_get("dtid"));
                model_content.Usual1 = xytools.form_get("Usual1");
                model_content.Usual2 = xytools.form_get("Usual2");
                model_content.Usual3 = xytools.form_get("Usual3");
                model_content.Usual4 = xytools.form_get("Usual4");
                model_content.Usual5 = xytools.form_get("Usual5");
                model_content.Usual6 = xytools.form_get("Usual6");
                model_content.Usual7 = xytools.form_get("Usual7");
                model_content.Usual8 = xytools.form_get("Usual8");
                model_content.Usual9 = xytools.form_get("Usual9");
                model_content.Usual10 = xytools.form_get("Usual10");
                model_content.Usual11 = xytools.form_get("Usual11");
                model_content.Usual12 = xytools.form_get("Usual12");
                model_content.Usual13 = xytools.form_get("Usual13");
                model_content.Usual14 = xytools.form_get("Usual14");
                model_content.Usual15 = xytools.form_get("Usual15");
                bll_content.Update(model_content);
                // Set only after Update returned without throwing. A later failure in the helper
                // saves still resets it to 0 in the catch.
                cId = 1;

                //语言版本更新
                Manage._control.AddLanguage ctr_lang=new Manage._control.AddLanguage();
                // Language rows are saved against the same ContentId that was just updated.
                ctr_lang.FiledId=model_content.ContentId.ToString();
                ctr_lang.PostActionSave();

                //资源更新
                Manage._control.AddRes ctr_res = new Manage._control.AddRes();
                ctr_res.FiledId = model_content.ContentId.ToString();
                ctr_res.PostActionSave();

                //分页更新
                Manage._control.AddContent ctr_add = new Manage._control.AddContent();
                ctr_add.FileId = model_content.ContentId;
                ctr_add.PostActionSave();
            }
            catch (Exception e)
            {
                cId = 0;
                EasyLog.WriteLog(e);
            }

            return cId;
        }
        #endregion
        #region 初始化数据

        /// <summary>
        /// Loads the stored item and copies its template id, extra fields, add time and category
        /// into the public fields the page renders.
        /// </summary>
        protected void InintLoad(int ContentId) {
            // No item id means the form stays empty and nothing is read.
            if (ContentId == 0) { return; }
            //读取信息
            model_content = bll_content.GetModel(ContentId);
            dtid = SafeConvert.ToInt(model_content.TempleteId);
            Usual1 = SafeConvert.ToString(model_content.Usual1);
            Usual2 = SafeConvert.ToString(model_content.Usual2);
            Usual3 = SafeConvert.ToString(model_content.Usual3);
            Usual4 = SafeConvert.ToString(model_content.Usual4);
            Usual5 = SafeConvert.ToString(model_content.Usual5);
            Usual6 = SafeConvert.ToString(model_content.Usual6);
            Usual7 = SafeConvert.ToString(model_content.Usual7);
            Usual8 = SafeConvert.ToString(model_content.Usual8);
            Usual9 = SafeConvert.ToString(model_content.Usual9);
            Usual10 = SafeConvert.ToString(model_content.Usual10);
            Usual11 = SafeConvert.ToString(model_content.Usual11);
            Usual12 = SafeConvert.ToString(model_content.Usual12);
            Usual13 = SafeConvert.ToString(model_content.Usual13);
            Usual14 = SafeConvert.ToString(model_content.Usual14);
            Usual15 = SafeConvert.ToString(model_content.Usual15);
            // The stored add time is shown through SafeConvert.ToDateTime in the default text
            // format.
            strAddTime = SafeConvert.ToDateTime(model_content.AddTime).ToString();
            // 数字 序号 变0
            str_cid = xytools.StringToInt(model_content.CustomClassId.ToString(), 0);
        }
        #endregion

        #region 回跳地址
        private string LocalReturnUrl(string url, string fallback) {
            // Null or empty input goes straight to the fallback.
            if (string.IsNullOrEmpty(url)) { return fallback; }
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri)) {
                // An absolute address must use http or https and have the same host and port as
                // the current request, compared without regard to case.
                if ((uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                    && string.Equals(uri.Authority, Request.Url.Authority, StringComparison.OrdinalIgnoreCase)) {
                    return url;
                }
                return fallback;
            }
            // Relative text that starts with "//", "/\" or "\", or that holds a colon anywhere,
            // could be read as another host or scheme, so it is rejected.
            if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\") || url.Contains(":")) {
                return fallback;
            }
            // Anything left is a plain relative path, returned unchanged.
            return url;
        }
        #endregion

    }
}
