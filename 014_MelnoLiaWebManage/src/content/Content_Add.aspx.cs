/*
 * Serves the admin page that creates a content record: a request with action=add saves the posted
 * form, and any other request builds the entry form. On save, Page_Load calls AddContent, which
 * copies form fields into model_content, keeps the generated HTML path inside the site folder
 * through IsInsideSite, inserts the record and then has the language, resource and content-item
 * controls save their posted values against the new id. A positive id triggers BuildContentAdd and
 * a redirect to content.aspx, while zero shows a failure alert. On display the page fills
 * E_DateNow, TypeId and E_BuildPattern and loads three user controls into placeholders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.UI.WebControls;
using MelnoLia.BLL;
using MelnoLia.CMS;
using MelnoLia.CMS.Build;
using MelnoLia.CMS.ExLableParse;
using MelnoLia.Config;
using MelnoLia.Model;
using MelnoLia.Utility;
using MelnoLia.Web.Manage._control;

namespace MelnoLia.Web.Manage.Content
{
    using Model = MelnoLia.Data.Model;
    public partial class Content_Add : MelnoLia.Web.UI.ManagePagebasic
    {
        #region 数据实体

        Basic.BLL.dorbefen_Content bll_content = new Basic.BLL.dorbefen_Content();
        /// <summary>
        /// Filled by AddContent during a save request and then passed to bll_content.Add.
        /// </summary>
        Model.dorbefen_Content model_content = new Model.dorbefen_Content();
        /// <summary>
        /// Set only when the form is displayed, so both strings stay empty during a save request.
        /// </summary>
        public string E_DateNow = string.Empty;
        public string E_BuildPattern = string.Empty;

        public int TypeId = 0;

        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] strgetexit = new string[] { "action" };//判断
            string[] strpostexit = new string[] { "hid_ccid", "txt_content_Title", "txt_content_Con" };
            //新增
            string[] strpostexit2 = new string[] 
            {"hid_ccid","txt_content_Title","txt_content_AbTitle","txt_content_TitleColor","txt_content_Tags"
            ,"txt_content_Pic","txt_content_AbCon","txt_content_Con","txt_content_AddTime","ra_content_PageWay","ra_content_IsAllowComment"
            ,"ra_content_Build","txt_content_HtmlFile","txt_content_HrefUrl","ra_content_AudiTing"};
            // The add action selects the save path, and every other request renders the empty
            // form.
            if (xytools.url_existNoData(strgetexit) == true && xytools.url_get("action") == "add")
            {
                // Both checks must pass: the full field list through form_exist and the three
                // required fields (column, title, body) through form_existNoData.
                if (xytools.form_exist(strpostexit2) == true && xytools.form_existNoData(strpostexit) == true)
                {
                    int FileId = AddContent();//添加
                    // AddContent swallows its own exceptions, so a FileId of 0 is the only failure
                    // signal here.
                    if (FileId > 0)
                    {
                        // The page build runs before the redirect alert, so it works with the
                        // record that was just stored.
                        BuildCenter.BuildContentAdd(FileId);
                        xytools.web_alert_new_url("添加成功!", "content.aspx");
                    }
                    else 
                    {
                        xytools.web_alert("发布失败!");
                    }
                }
                else 
                {
                    //必要有表单项为空值!-栏目,标题,内容
                    xytools.web_alert("必要有表单项为空值!-栏目,标题,内容");
                }
            }
            else
            {
                
                //获取时间
                E_DateNow = DateTime.Now.ToString();
                //取得当然栏目编号
                TypeId = xytools.StringToInt(xytools.url_get("typeid"), 0);
                //获取设置的生成模式
                MelnoLia.CMS.Build.BuildInfo BuildInfoModel = new MelnoLia.CMS.Build.BuildInfo();
                E_BuildPattern = BuildInfoModel.GetBuildPattern();

                //加载模块
                AddLanguage AddLanguageCon = (AddLanguage)LoadControl("~/Manage/_control/AddLanguage.ascx");
                AddLanguageCon.FromTable = "dorbefen_Article";
                AddLanguageCon.FromLanguage = 3;

                AddLanguageCon.ListFieldItem.Add(new AddLanguage.FieldItem("art_Title", "标题", "", 1, "width:80%;"));
                AddLanguageCon.ListFieldItem.Add(new AddLanguage.FieldItem("art_AbTitle", "副标题", "", 1, "width:80%;"));
                AddLanguageCon.ListFieldItem.Add(new AddLanguage.FieldItem("art_AbCon", "内容摘要", "", 1, "width:80%;"));
                AddLanguageCon.ListFieldItem.Add(new AddLanguage.FieldItem("art_Con", "内容", "", 2, ""));
                AddLanguageCon.ListFieldItem.Add(new AddLanguage.FieldItem("art_KeyWords", "关键词", "", 1, "width:100%;height:30px;"));
                AddLanguageCon.ListFieldItem.Add(new AddLanguage.FieldItem("art_Description", "描述", "", 1, "width:100%;height:30px;"));
                // InitLoad runs only after all six fields are added, and only then is the control
                // placed in pLanguage.
                AddLanguageCon.InitLoad();
                pLanguage.Controls.Add(AddLanguageCon);



                //加载模块
                AddRes AddResCon = (AddRes)LoadControl("~/Manage/_control/AddRes.ascx");
                AddResCon.FromTable = "dorbefen_Article";
                List<AddRes.FieldItem> ListItem1 = new List<AddRes.FieldItem>();
                ListItem1.Add(new AddRes.FieldItem("res_Id", "资源id", string.Empty, 6, "width:80%"));
                ListItem1.Add(new AddRes.FieldItem("res_Title", "资源标题", string.Empty, 1, "width:80%"));
                ListItem1.Add(new AddRes.FieldItem("res_Con", "资源内容介绍", string.Empty, 4, "width:80%; height:50;"));
                ListItem1.Add(new AddRes.FieldItem("res_Url", "选择本地资源", string.Empty, 5, "width:80%"));
                // Each FieldItem list is one resource group, so the two identical lists give the
                // form two resource slots.
                AddResCon.ListItem.Add(ListItem1);

                List<AddRes.FieldItem> ListItem2 = new List<AddRes.FieldItem>();
                ListItem2.Add(new AddRes.FieldItem("res_Id", "资源id", string.Empty, 6, "width:80%"));
                ListItem2.Add(new AddRes.FieldItem("res_Title", "资源标题", string.Empty, 1, "width:80%"));
                ListItem2.Add(new AddRes.FieldItem("res_Con", "资源内容介绍", string.Empty, 4, "width:80%; height:50;"));
                ListItem2.Add(new AddRes.FieldItem("res_Url", "选择本地资源", string.Empty, 5, "width:80%"));
                AddResCon.ListItem.Add(ListItem2);

                AddResCon.InitLoad();
                pRes.Controls.Add(AddResCon);


                // TypeId is an int, so only digits are concatenated into this filter.
                List<Model.dorbefen_ContentItem> ListContentItem = (new BLL.dorbefen_ContentItem()).GetModelList("TypeId=" + TypeId);
                AddContent AddContentCon = (AddContent)LoadControl("~/Manage/_control/AddContent.ascx");
                foreach (var ContentItem in ListContentItem)
                {
                    // One form field is added per content item of the current type, carrying its
                    // form element id and item id.
                    AddContentCon.ListFieldItem.Add(new AddContent.FieldItem("", ContentItem.ItemName, string.Empty, 1, ContentItem.FormElementsId.ToString(), string.Empty,ContentItem.ItemId.ToString()));

                }
                AddContentCon.InitLoad();
                phContent.Controls.Add(AddContentCon);

            }



        }

        protected int AddContent()
        {
            int FileId = 0;


            // If any step throws, the catch keeps whatever FileId already holds: 0 before the
            // insert, or the new id when a later save fails.
            try
            {

                model_content.Attribute = xytools.form_get("ck_content_Attribute");
                model_content.Title = xytools.form_get("txt_content_Title");
                model_content.AbTitle = xytools.form_get("txt_content_AbTitle");
                model_content.TitleColor = xytools.form_get("txt_content_TitleColor");
                model_content.Tags = xytools.form_get("txt_content_Tags");
                model_content.Pic = xytools.form_get("txt_content_Pic");
                model_content.AbCon = xytools.form_get("txt_content_AbCon");
                model_content.Con = xytools.form_get("txt_content_Con");
                // The AddTime value is replaced at the end of this block, but the posted text must
                // still parse or the whole save aborts with 0.
                model_content.AddTime = DateTime.Parse(xytools.form_get("txt_content_AddTime"));
                // bool.Parse accepts only "true" or "false" (case-insensitive), so any other radio
                // value aborts the save.
                model_content.PageWay = bool.Parse(xytools.form_get("ra_content_PageWay"));
                model_content.IsAllowComment = bool.Parse(xytools.form_get("ra_content_IsAllowComment"));
                model_content.IsCreated = bool.Parse(xytools.form_get("ra_content_Build"));


                // For example, pattern "html", file "news/a" and suffix ".html" produce
                // "/html/news/a.html".
                string HtmlFile = string.Format("/{0}/{1}{2}", xytools.form_get("txt_BuildPattern"), xytools.form_get("txt_content_HtmlFile"), xytools.form_get("txt_content_HtmlFile2"));
                // A path that resolves outside the site root throws here, before anything is
                // written, so the method returns 0.
                if (!IsInsideSite(HtmlFile))
                {
                    throw new ArgumentException("HtmlFile");
                }


                model_content.HtmlFile = HtmlFile;

                model_content.HrefUrl = xytools.form_get("txt_content_HrefUrl");
                model_content.AudiTing = int.Parse(xytools.form_get("ra_content_AudiTing"));
                model_content.KeyWords = xytools.form_get("txt_content_KeyWords");
                model_content.Description = xytools.form_get("txt_content_Description");

                model_content.CustomClassId = int.Parse(xytools.form_get("hid_ccid"));
                model_content.Uid   = CurrentLoginUser.adm_ID;
                model_content.AddTime = DateTime.Now;
                model_content.UpDateTime = DateTime.Now;
                model_content.Ato = "dorbefen_AdminInfo";

                // The id returned by the insert becomes the key under which the three controls
                // below save their data.
                FileId = bll_content.Add(model_content);
                //处理语言
                new AddLanguage() { FiledId = FileId.ToString(), FromTable = "dorbefen_Content" }.PostActionSave();
                //处理附件
                new AddRes() { FiledId = FileId.ToString(), FromTable = "dorbefen_Content" }.PostActionSave();
                //处理内容项
                new AddContent() { FileId = FileId }.PostActionSave();

            }
            catch (Exception)
            {
            }



            // Returns 0 unless bll_content.Add completed.
            return FileId;

        }

        /// <summary>
        /// Resolves the path against the physical site root and accepts it only if the normalized
        /// result still starts with that root, so "/../x.html" climbs above the root and is
        /// rejected.
        /// </summary>
        private bool IsInsideSite(string relativePath)
        {
            string siteRoot = Path.GetFullPath(Server.MapPath("~/"));
            // The trailing separator stops a sibling folder such as "site2" from passing the
            // prefix test for root "site".
            if (!siteRoot.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                siteRoot += Path.DirectorySeparatorChar;
            }
            // Leading slashes are trimmed so that Path.Combine treats the path as relative, and
            // GetFullPath collapses any ".." segments before the check.
            string target = Path.GetFullPath(Path.Combine(siteRoot, relativePath.TrimStart('/', '\\')));
            // The comparison ignores case, matching case-insensitive Windows paths.
            return target.StartsWith(siteRoot, StringComparison.OrdinalIgnoreCase);
        }





    }
}
