/*
 * Collects a new content item from a posted form, saves it, and on a first load builds the empty
 * entry form. On a GET request with action=add, Page_Load checks the required fields and calls
 * AddContent. AddContent fills the shared model_content and inserts it through bll_content. It
 * then uses the new id to save the language, resource and pagination data through three helper
 * controls. Any other first load sets up the form values and plugs the language and resource
 * editors into the pLanguage and pRes placeholders.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Data.Model;
using MelnoLia.Basic.BLL;
using MelnoLia.Web._App_GlobalCache;
using MelnoLia.Action.Build;
using MelnoLia.Utility;
using MelnoLia.Web.Manage._control;

namespace MelnoLia.Web.Manage.Content
{
    /// <summary>
    /// 创建新的内容页
    /// </summary>
    public partial class CreateContent : UI.ManageBasicPage
    {

        #region 参数
        /// <summary>
        /// Template id: on a form load it comes from the dtid query value, and on submit AddContent
        /// rereads it from the posted form, so the success redirect to ContentList.aspx keeps the
        /// same template.
        /// </summary>
        public int dtid = 0;
        /// <summary>
        /// Current server time as text, shown as the default add time; strAddTime is given the same
        /// value.
        /// </summary>
        public string E_DateNow = string.Empty;
        /// <summary>
        /// Build pattern from BuildInfo, shown on the form and posted back as txt_BuildPattern to
        /// form the static file path.
        /// </summary>
        public string E_BuildPattern = string.Empty;
        public string strAddTime = string.Empty;
        /// <summary>
        /// Business-layer object whose Add call inserts the row and returns its new id.
        /// </summary>
        Basic.BLL.dorbefen_Content bll_content = new Basic.BLL.dorbefen_Content();
        /// <summary>
        /// Page-level model that AddContent fills field by field before handing it to
        /// bll_content.Add.
        /// </summary>
        Data.Model.dorbefen_Content model_content = new Data.Model.dorbefen_Content();
        #endregion

        #region 页面初始
        /// <summary>
        /// All work happens only on a non-postback request, so both the submit path (action=add)
        /// and the form-building path run on a plain GET or a cross-page POST.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                string[] url_exist_checkList = new string[] { "action" };
                // Names passed to xytools.form_exist; the submit goes ahead only when this check
                // passes.
                string[] form_checkList = new string[] { "hid_ccid", "txt_art_Title", "txt_art_AbTitle", "txt_art_TitleColor", "txt_art_Tags", "txt_art_From", "txt_txt_art_From2", "txt_art_Author", "txt_art_Pic", "txt_art_AbCon", "txt_art_Con", "txt_art_AddTime", "ra_art_PageWay", "ra_art_IsAllowComment", "ra_art_Build", "txt_art_HtmlFile", "txt_art_HrefUrl", "ra_ra_art_AudiTing" };
                // Names passed to xytools.form_existNoData: category id, title and body, which the
                // failure alert below lists as required.
                string[] post_form_checkList = new string[] { "hid_ccid", "txt_art_Title", "txt_art_Con" };

                //如果来源为新建
                if (xytools.url_existNoData(url_exist_checkList) && xytools.url_get("action") == "add")
                {
                    
                    // Both checks must pass, otherwise AddContent is never called and only the
                    // alert is shown.
                    if (xytools.form_exist(form_checkList) && xytools.form_existNoData(post_form_checkList))
                    {
                      // AddContent returns the new content id, or 0 when any step threw, so a
                      // value above 0 means success.
                      int cid = AddContent();
                      if (cid > 0)
                      {
                          xytools.web_alert_new_url("添加成功!", "ContentList.aspx?dtid=" + dtid);
                      }
                      else
                      {
                          xytools.web_alert("发布失败!");
                      }
                    }
                    else
                    {
                        xytools.web_alert("必要有表单项为空值!-栏目,标题,内容");
                    }
                }
                else
                {
                    // Form-building path, taken whenever action is missing or is not "add".
                    dtid = SafeConvert.ToInt(xytools.url_get("dtid"));
                    E_DateNow = DateTime.Now.ToString();
                    strAddTime = E_DateNow;
                    BuildInfo BI = new BuildInfo();
                    E_BuildPattern = BI.GetBuildPattern();

                    //语言版本初始化
                    Manage._control.AddLanguage ctr_lang = (Manage._control.AddLanguage)base.LoadControl("~/Manage/_control/AddLanguage.ascx");
                    // The language editor is fully configured before InitLoad runs, and only then
                    // added to pLanguage.
                    ctr_lang.FromTable = "dorbefen_Article";//from表            
                    ctr_lang.FromLanguage = 3;//from语言版本
                    // Each FieldItem gives a field name, a display label, an empty default, a
                    // numeric type code and an inline style; the code passes 1 for the single-line
                    // text fields and 2 for the body field.
                    ctr_lang.ListFieldItem.Add(new AddLanguage.FieldItem("art_Title", "标题", "", 1, "width:80%;"));
                    ctr_lang.ListFieldItem.Add(new AddLanguage.FieldItem("art_AbTitle", "副标题", "", 1, "width:80%;"));                    
                    ctr_lang.ListFieldItem.Add(new AddLanguage.FieldItem("art_AbCon", "内容摘要", "", 1, "width:80%;"));
                    ctr_lang.ListFieldItem.Add(new AddLanguage.FieldItem("art_Con", "内容", "", 2, ""));
                    ctr_lang.ListFieldItem.Add(new AddLanguage.FieldItem("art_KeyWords", "关键词", "", 1, "width:100%;height:30px;"));
                    ctr_lang.ListFieldItem.Add(new AddLanguage.FieldItem("art_Description", "描述", "", 1, "width:100%;height:30px;"));
                    ctr_lang.InitLoad();
                    pLanguage.Controls.Add(ctr_lang);

                    //附件管理
                    AddRes add_res = (AddRes)base.LoadControl("~/Manage/_control/AddRes.ascx");
                    add_res.FromTable = "dorbefen_Article";//from表
                    // Each list of FieldItems is one resource entry, so the resource editor gets
                    // two entries with the same id, title, description and file fields.
                    List<AddRes.FieldItem> list_items = new List<AddRes.FieldItem>();
                    list_items.Add(new AddRes.FieldItem("res_Id", "资源id", string.Empty, 6, "width:80%"));
                    list_items.Add(new AddRes.FieldItem("res_Title", "资源标题", string.Empty, 1, "width:80%"));
                    list_items.Add(new AddRes.FieldItem("res_Con", "资源内容介绍", string.Empty, 4, "width:80%; height:50;"));
                    list_items.Add(new AddRes.FieldItem("res_Url", "选择本地资源", string.Empty, 5, "width:80%"));
                    add_res.ListItem.Add(list_items);
                    // A new list is made so the second entry does not share the list object
                    // already added to ListItem.
                    list_items = new List<AddRes.FieldItem>();
                    list_items.Add(new AddRes.FieldItem("res_Id", "资源id", string.Empty, 6, "width:80%"));
                    list_items.Add(new AddRes.FieldItem("res_Title", "资源标题", string.Empty, 1, "width:80%"));
                    list_items.Add(new AddRes.FieldItem("res_Con", "资源内容介绍", string.Empty, 4, "width:80%; height:50;"));
                    list_items.Add(new AddRes.FieldItem("res_Url", "选择本地资源", string.Empty, 5, "width:80%"));
                    add_res.ListItem.Add(list_items);
                    // InitLoad runs after both entries are added, and the control is then placed
                    // into pRes.
                    add_res.InitLoad();
                    pRes.Controls.Add(add_res);
                }
            }

        }
        #endregion

        #region 发布新内容信息
        /// <summary>
        /// Maps the posted form onto model_content, inserts it, and saves the related data under
        /// the new id. Any exception, including a parse failure, is caught and turns the result
        /// into 0.
        /// </summary>
        protected int AddContent()
        {
            int cid = 0;
            // Reread from the form so the success redirect in Page_Load points at the template the
            // content was created under.
            dtid = SafeConvert.ToInt(xytools.form_get("dtid"));
            try
            {
                model_content.Attribute = xytools.form_get("ck_art_Attribute");
                model_content.Title = xytools.form_get("txt_art_Title");
                model_content.AbTitle = xytools.form_get("txt_art_AbTitle");
                model_content.TitleColor = xytools.form_get("txt_art_TitleColor");
                model_content.Tags = xytools.form_get("txt_art_Tags");
                model_content.Pic = xytools.form_get("txtFileName");
                model_content.AbCon = xytools.form_get("txt_art_AbCon");
                model_content.Con = xytools.form_get("txt_art_Con");
                // DateTime.Parse throws on empty or malformed text, which sends control to the
                // catch and returns 0.
                model_content.AddTime = DateTime.Parse(xytools.form_get("txt_art_AddTime"));
                // bool.Parse accepts only "true" or "false" in any letter case; anything else,
                // including an empty value, throws and makes the save fail.
                model_content.PageWay = bool.Parse(xytools.form_get("ra_art_PageWay"));
                model_content.IsAllowComment = bool.Parse(xytools.form_get("ra_art_IsAllowComment"));
                model_content.IsCreated = bool.Parse(xytools.form_get("ra_art_Build"));
                // Builds the static file path from the build pattern and two file-name parts, e.g.
                // "news", "abc" and ".html" give "/news/abc.html"; an empty pattern gives
                // "//abc.html".
                string strHtmlFile = string.Format("/{0}/{1}{2}", xytools.form_get("txt_BuildPattern"), xytools.form_get("txt_art_HtmlFile"), xytools.form_get("txt_art_HtmlFile2"));
                model_content.HtmlFile = strHtmlFile;
                model_content.HrefUrl = xytools.form_get("txt_art_HrefUrl");
                // int.Parse throws on an empty or non-numeric review value, so this field must
                // always be posted with a number.
                model_content.AudiTing = int.Parse(xytools.form_get("ra_ra_art_AudiTing"));
                model_content.KeyWords = xytools.form_get("txt_art_KeyWords");
                model_content.Description = xytools.form_get("txt_art_Description");
                // The category id from the hidden field must also be numeric; Page_Load has
                // already required it to be non-empty.
                model_content.CustomClassId = int.Parse(xytools.form_get("hid_ccid"));
                // The author is the logged-in admin, not a posted value.
                model_content.Uid = CurrentAdminUser.adm_ID;
                model_content.AddTime = DateTime.Now;
                model_content.UpDateTime = DateTime.Now;
                model_content.Ato = "dorbefen_AdminInfo";
                model_content.Views = 1;
                // Template id again, read from the same dtid form field.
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
                // Add returns the new content id; every later save below is keyed by it, so this
                // call must come first.
                cid = bll_content.Add(model_content);

                // Language data is saved after the insert because the control needs the new id as
                // its key.
                Manage._control.AddLanguage _ctr_lange = new Manage._control.AddLanguage();
                _ctr_lange.FiledId = cid.ToString();
                _ctr_lange.FromTable = "dorbefen_Content";
                _ctr_lange.PostActionSave();

                //资源配置
                Manage._control.AddRes _ctr_res = new Manage._control.AddRes();
                // Attached resources are saved under the same new id.
                _ctr_res.FiledId = cid.ToString();
                _ctr_res.FromTable = "dorbefen_Content";
                _ctr_res.PostActionSave();

                //分页
                Manage._control.AddContent ctr_add = new Manage._control.AddContent();
                // Pagination data is saved last, also keyed by the new id.
                ctr_add.FileId = cid;
                ctr_add.PostActionSave();
            }
            catch 
            { 
                // If any later save throws, the method still returns 0 even though the content row
                // was already inserted by Add.
                cid = 0;
            }

            return cid;
        }
        #endregion

    }
}
