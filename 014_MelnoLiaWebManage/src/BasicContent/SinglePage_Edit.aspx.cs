/*
 * Handles three admin actions for a single page from one Page_Load: saving a posted edit, loading
 * a page into the edit form, and deleting. The save path builds a model from form fields in
 * UpDateSinglePage and passes it to the business-layer Update. The load path fills the public
 * string fields from GetModel through InitLaod. Delete goes through DelSinglePage. Both write
 * methods turn any exception from the business call into status 0 and success into 1, and
 * Page_Load uses that status to choose between a redirecting alert and a failure alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Utility;
using System.Text.RegularExpressions;
using MelnoLia.Web.UI;
namespace MelnoLia.Web.Manage.BasicContent
{
    public class SinglePage_Edit : ManagePagebasic
    {
        #region
        /// <summary>
        /// Shared by two methods: UpDateSinglePage replaces it with a model built from the form,
        /// and InitLaod replaces it with the record fetched by id.
        /// </summary>
        private MelnoLia.Model.dorbefen_SinglePage model_singlepage;
        private MelnoLia.BLL.dorbefen_SinglePage bll_singlepage = new MelnoLia.BLL.dorbefen_SinglePage();
        /// <summary>
        /// Stays null until InitLaod creates it, so only code that runs after InitLaod can use it.
        /// </summary>
        private MelnoLia.BLL.dorbefen_CustomClass bll_customclass;
        #endregion
        /// <summary>
        /// 单页ID
        /// </summary>
        public string str_sp_id = String.Empty;
        /// <summary>
        /// 单页标题
        /// </summary>
        public string str_sp_title = String.Empty;
        /// <summary>
        /// 单页内容
        /// </summary>
        public string str_sp_con = String.Empty;
        /// <summary>
        /// 当前单页的分类名
        /// </summary>
        public string str_cname = String.Empty;
        /// <summary>
        /// 当前单页的分类ID
        /// </summary>
        public string str_cid = String.Empty;
        /// <summary>
        /// 单页的SEO key
        /// </summary>
        public string str_sp_seo_keywords = String.Empty;
        /// <summary>
        /// 单页的SEO Description
        /// </summary>
        public string str_sp_seo_description = String.Empty;
        /// <summary>
        /// 编辑前一页
        /// </summary>
        public string from_url = String.Empty;
        /// <summary>
        /// The three regions are separate if statements, not else branches. The load region shuts
        /// itself out after a save by requiring the edit form keys to be absent. The delete region
        /// is kept apart from the others by its different action value.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            #region 编辑保存
            //url含 action 编辑 ；表单含单页ID等字段
            string[] url_keys = { "action" }; //url参数的keys
              // Also reused by the load region below, so the load does not run in the same request
              // as a save.
              string[] url_keys1 = { "hid_cc_id", "txt_title", "txt_con", "hid_sp_id" }; //表单的keys
            if (xytools.url_exist(url_keys) == true && xytools.url_get("action") == "edit"
                && xytools.form_exist(url_keys1) == true)
            {//form表单
                // A result above 0 means bll_singlepage.Update returned without throwing, since
                // UpDateSinglePage only sets status 1 after the call.
                if (this.UpDateSinglePage() > 0)
                {//成功
                    // The return target comes from the posted from_url field, which the load
                    // region captured earlier. SinglePage.aspx is the fallback.
                    if (xytools.form_existNoData(new string[] { "from_url" }))
                    {
                        xytools.web_alert_new_url("单页内容已更新!", xytools.form_get("from_url"));
                    }
                    else xytools.web_alert_new_url("单页内容已更新!", "SinglePage.aspx");
                }
                else
                {
                    xytools.web_alert("更新失败!");
                }
            }
            #endregion
            #region 页面编辑调用
            string[] url_keys1_1 = { "action" }; //url参数的keys
            string[] url_keys1_2 = { "sp_id" }; //url参数的keys
            // The final form_exist(...) == false condition keeps this region from reloading the
            // record after the save region has already handled a posted form.
            if (xytools.url_existNoData(url_keys1_1) == true && xytools.url_get("action") == "edit" && xytools.url_existNoData(url_keys1_2) == true
                && xytools.form_exist(url_keys1) == false)
            {
                // int.Parse throws a FormatException for a non-integer sp_id, and nothing here
                // catches it.
                InitLaod(int.Parse(xytools.url_get("sp_id")));
                //返回URL
                if (xytools.url_existNoData(new string[] { "from" }))
                {
                    // The lookbehind takes everything after the first "from=" in the decoded
                    // current URL, up to the end. Later parameters are therefore kept. For
                    // example, "...?action=edit&sp_id=3&from=SinglePage.aspx?p=2&k=1" yields
                    // "SinglePage.aspx?p=2&k=1". The leading "@" does not change the match.
                    from_url = Regex.Match("@" + Server.UrlDecode(xyurl.GetCurrURL()), "(?<=from=).+").Value.ToString();
                }

            }
            #endregion
            #region 删除
            //含 参数： action 是 del 同时含特定的sp_id;
            string[] url_keys2 = { "action" }; //url参数的keys
            // The delete region does not check sp_id before parsing it, so a missing or
            // non-numeric value throws before DelSinglePage is reached.
            if (xytools.url_exist(url_keys2) == true && xytools.url_get("action") == "del")
            {
                int i = DelSinglePage(int.Parse(xytools.url_get("sp_id")));
                if (i > 0)
                {
                    if (xytools.url_existNoData(new string[] { "from" }))
                    {
                        // Unlike the save, the delete redirect reads "from" straight from the
                        // query string.
                        xytools.web_alert_new_url("已删除!", xytools.url_get("from"));
                    }
                    else xytools.web_alert_new_url("已删除!", "singlepage.aspx");
                }
                else
                {
                    xytools.web_alert("删除失败!");
                }
            }
            #endregion
        }
        #region 修改单页
        /// <summary>
        /// 修改单页
        /// </summary>
        protected int UpDateSinglePage()
        {
            model_singlepage = new MelnoLia.Model.dorbefen_SinglePage();
            // The record updated is the one named in the hidden hid_sp_id field, not the sp_id in
            // the query string.
            model_singlepage.sp_ID = int.Parse(xytools.form_get("hid_sp_id"));//单页id
            model_singlepage.sp_Title = xytools.form_get("txt_title");//标题
            model_singlepage.sp_Con = xytools.form_get("txt_con");//内容
            // Both int.Parse calls run outside the try below, so a bad id throws here instead of
            // producing status 0.
            model_singlepage.CustomClassId = int.Parse(xytools.form_get("hid_cc_id").ToString());//单页栏目ID 
            model_singlepage.sp_Seo_Keywords = xytools.form_get("txt_sp_seo_keywords");//单页keyword
            model_singlepage.sp_Seo_Description = xytools.form_get("txt_sp_seo_description");//单页description
            int status = 0;
            // Any exception from Update leaves status at 0, which Page_Load reports as a failure.
            try
            {
                bll_singlepage.Update(model_singlepage);
                status = 1;
            }
            catch { }
            return status;
        }
        #endregion
        #region 初始化加载
        /// <summary>
        /// 初始化加载
        /// </summary>
        protected void InitLaod(int spid)
        {
            // If GetModel returns null, every public field keeps its String.Empty initial value.
            model_singlepage = bll_singlepage.GetModel(spid);
            bll_customclass = new MelnoLia.BLL.dorbefen_CustomClass();
            if (model_singlepage != null)
            {
                this.str_sp_id = model_singlepage.sp_ID.ToString();
                this.str_sp_title = model_singlepage.sp_Title.ToString();
                this.str_sp_con = model_singlepage.sp_Con;
                // Turns the record's class id into its display name with a second lookup through
                // GetCnameBycid.
                this.str_cname = bll_customclass.GetCnameBycid(int.Parse(model_singlepage.CustomClassId.ToString()));
                this.str_cid = model_singlepage.CustomClassId.ToString();
                this.str_sp_seo_keywords = model_singlepage.sp_Seo_Keywords;
                this.str_sp_seo_description = model_singlepage.sp_Seo_Description;
            }
        }
        #endregion
        #region 删除单页
        /// <summary>
        /// 删除单页
        /// </summary>
        /// <param name="sp_id">单页ID</param>
        protected int DelSinglePage(int sp_id)
        {
            // Uses the same 0/1 convention as UpDateSinglePage: 1 only if Delete returned without
            // throwing.
            int status = 0;
            try
            {
                bll_singlepage.Delete(sp_id);
                status = 1;
            }
            catch { }
            return status;
        }
        #endregion
    }
}
