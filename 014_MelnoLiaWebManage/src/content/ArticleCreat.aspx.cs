/*
 * Publishes an article from the admin form. Without action=add, Page_Load fills in the default add
 * time and build pattern and shows the language and resource editors. With action=add it checks
 * the posted fields, calls AddArt and, if asked, generates the article's static page through
 * BuildCenter. AddArt maps form values to a dorbefen_Article model, rejects an HTML path outside
 * the site root, inserts the row, then saves language and resource entries under the new id.
 * Success redirects to articlelist.aspx; any failure shows an alert.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Basic.BLL;
using MelnoLia.Data.Model;
using MelnoLia.BLL.DataCenter;
using MelnoLia.Model.XmlData;
using MelnoLia.Action;
using MelnoLia.Action.Build;
using MelnoLia.Utility;
namespace MelnoLia.Web.Manage.Content
{
    public partial class ArticleCreat : Web.UI.ManageBasicPage
    {
        #region 全局属性变量
        /// <summary>
        /// 当前生成时间
        /// </summary>
        public string E_DateNow = string.Empty;
        /// <summary>
        /// 生成方式
        /// </summary>
        public string E_BuildPattern = string.Empty;
        /// <summary>
        /// 添加时间
        /// </summary>
        public string strAddTime = string.Empty;
        #endregion
        /// <summary>
        /// Both showing and saving go through here, and the action query value decides which branch
        /// runs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The response encoding is set to UTF-8 before anything is written, so the alerts and
            // the form go out in that encoding.
            Response.ContentEncoding = System.Text.Encoding.GetEncoding("utf-8");
            string[] url_keys = { "action" }; //URl必须键
            // form_keys goes to form_exist and the shorter form_keys_no_null to form_existNoData,
            // and both must pass before AddArt runs. Some fields read later, such as
            // ck_art_Attribute, txt_art_KeyWords and txt_BuildPattern, are in neither list.
            string[] form_keys = { "hid_ccid", "txt_art_Title", "txt_art_AbTitle",
                                   "txt_art_TitleColor", "txt_art_Tags", "txt_art_From","txt_txt_art_From2", 
                                   "txt_art_Author", "txt_art_Pic", "txt_art_AbCon","txt_art_Con",
                                   "txt_art_AddTime","ra_art_PageWay","ra_art_IsAllowComment", 
                                   "ra_art_Build","txt_art_HtmlFile","txt_art_HrefUrl",
                                   "ra_ra_art_AudiTing"
                                }; //FORM必须键

            string[] form_keys_no_null = { "hid_ccid", "txt_art_Title", "txt_art_Con" }; //FORM表单不允许为空值
            if (xytools.url_existNoData(url_keys) && xytools.url_get("action") == "add") //如果是添加操作;容错重复添加
            {
                if (xytools.form_exist(form_keys) && xytools.form_existNoData(form_keys_no_null))
                {
                    int result = AddArt();
                    // AddArt returns the new id or 0; 0 also covers a parse failure or a rejected
                    // path, and all of these get the same alert.
                    if (result > 0)
                    {
                        // Static generation runs only after the row exists, uses its id, and
                        // happens only when ra_art_Build reads as true.
                        if (Convert.ToBoolean(xytools.form_get("ra_art_Build")))
                            BuildCenter.BuildArticleAdd(result); //调用生成-增加文章
                        xytools.web_alert_new_url("添加成功!", "articlelist.aspx");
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
                // The server clock supplies the default add time, and strAddTime is set to the
                // same value so the form starts from server time rather than client time.
                E_DateNow = DateTime.Now.ToString();//系统计时
                strAddTime =E_DateNow;//强制客户端时间为计时器时间
                BuildInfo build_manage = new BuildInfo();
                E_BuildPattern = build_manage.GetBuildPattern();//获取生成方式

                #region 添加自定义多语言控件
                // Six article fields are registered with the language editor, then InitLoad runs
                // before it is placed in pLanguage.
                MelnoLia.Web.Manage._control.AddLanguage ucAddLanguage = (_control.AddLanguage)LoadControl("~/Manage/_control/AddLanguage.ascx");
                ucAddLanguage.FromTable = "dorbefen_Article";
                ucAddLanguage.FromLanguage = 3;
                ucAddLanguage.ListFieldItem.Add(new _control.AddLanguage.FieldItem("art_Title", "标题", "", 1, "width:80%;"));
                ucAddLanguage.ListFieldItem.Add(new _control.AddLanguage.FieldItem("art_AbTitle", "副标题", "", 1, "width:80%;"));
                ucAddLanguage.ListFieldItem.Add(new _control.AddLanguage.FieldItem("art_AbCon", "内容摘要", "", 1, "width:80%;"));
                ucAddLanguage.ListFieldItem.Add(new _control.AddLanguage.FieldItem("art_Con", "内容", "", 2, ""));
                ucAddLanguage.ListFieldItem.Add(new _control.AddLanguage.FieldItem("art_KeyWords", "关键词", "", 1, "width:100%;height:30px;"));
                ucAddLanguage.ListFieldItem.Add(new _control.AddLanguage.FieldItem("art_Description", "描述", "", 1, "width:100%;height:30px;"));
                ucAddLanguage.InitLoad();
                this.pLanguage.Controls.Add(ucAddLanguage);
                #endregion

                #region 添加自定义资源控件
                MelnoLia.Web.Manage._control.AddRes ucAddRes = (_control.AddRes)LoadControl("~/Manage/_control/AddRes.ascx");
                ucAddRes.FromTable = "dorbefen_Article";
                List<_control.AddRes.FieldItem> list_item = new List<_control.AddRes.FieldItem>();
                list_item.Add(new _control.AddRes.FieldItem("res_Id", "资源id", string.Empty, 6, "width:80%"));
                list_item.Add(new _control.AddRes.FieldItem("res_Title", "资源标题", string.Empty, 1, "width:80%"));
                list_item.Add(new _control.AddRes.FieldItem("res_Con", "资源内容介绍", string.Empty, 4, "width:80%; height:50;"));
                list_item.Add(new _control.AddRes.FieldItem("res_Url", "选择本地资源", string.Empty, 5, "width:80%"));
                ucAddRes.ListItem.Add(list_item);

                // The second group needs a new list; reusing the first would add the same list
                // instance twice. Both groups carry the same four resource fields.
                list_item = new List<_control.AddRes.FieldItem>();
                list_item.Add(new _control.AddRes.FieldItem("res_Id", "资源id", string.Empty, 6, "width:80%"));
                list_item.Add(new _control.AddRes.FieldItem("res_Title", "资源标题", string.Empty, 1, "width:80%"));
                list_item.Add(new _control.AddRes.FieldItem("res_Con", "资源内容介绍", string.Empty, 4, "width:80%; height:50;"));
                list_item.Add(new _control.AddRes.FieldItem("res_Url", "选择本地资源", string.Empty, 5, "width:80%"));
                ucAddRes.ListItem.Add(list_item);
                ucAddRes.InitLoad();
                this.pRes.Controls.Add(ucAddRes);
                #endregion
            }


        }
      
        #region 自定义方法
        /// <summary>
        /// 添加文章
        /// </summary>
        /// <returns>添加结果</returns>
        protected int AddArt()
        {
            // result stays 0 until Add succeeds; the early return for a bad path and the catch
            // block both leave it at 0.
            int result = 0;
            try
            {
                MelnoLia.Basic.BLL.dorbefen_Article bll_article = new MelnoLia.Basic.BLL.dorbefen_Article(); //实例化BLL
                MelnoLia.Data.Model.dorbefen_Article model_article = new MelnoLia.Data.Model.dorbefen_Article();  //实例化Model

                //表单赋值
                model_article.art_Attribute = xytools.form_get("ck_art_Attribute"); 
                model_article.art_Title = xytools.form_get("txt_art_Title"); 
                model_article.art_AbTitle = xytools.form_get("txt_art_AbTitle");
                model_article.art_TitleColor = xytools.form_get("txt_art_TitleColor");
                model_article.art_Tags = xytools.form_get("txt_art_Tags"); 
                // The two source fields are joined with "|", so "SiteA" with an empty second field
                // is stored as "SiteA|".
                model_article.art_From = xytools.form_get("txt_art_From")+"|"+xytools.form_get("txt_txt_art_From2"); 
                model_article.art_Author = xytools.form_get("txt_art_Author"); 
                model_article.art_Pic = xytools.form_get("txt_art_Pic"); 
                // An empty summary is replaced by xytools.CutString of the content with length
                // 200; a filled summary is kept as posted.
                model_article.art_AbCon = model_article.art_AbCon = xytools.form_get("txt_art_AbCon")==""? xytools.CutString(xytools.form_get("txt_art_Con"),200):xytools.form_get("txt_art_AbCon");   
                model_article.art_Con = xytools.form_get("txt_art_Con");
                // DateTime.Parse and the bool and int parses below throw on malformed text; the
                // catch logs it and the method returns 0 with nothing saved.
                model_article.art_AddTime = DateTime.Parse(xytools.form_get("txt_art_AddTime")); 
                model_article.art_PageWay = bool.Parse(xytools.form_get("ra_art_PageWay")); 
                model_article.art_IsAllowComment = bool.Parse(xytools.form_get("ra_art_IsAllowComment")); 
                model_article.art_Build = bool.Parse(xytools.form_get("ra_art_Build")); 
                // The path is built as "/{0}/{1}{2}": txt_BuildPattern "news", txt_art_HtmlFile
                // "a1" and txt_art_HtmlFile2 ".html" give "/news/a1.html".
                string HtmlFile = string.Format("/{0}/{1}{2}", xytools.form_get("txt_BuildPattern"), xytools.form_get("txt_art_HtmlFile"), xytools.form_get("txt_art_HtmlFile2")); //强制文章页目录强制为BuildPattern
                // A path that resolves outside the site root, for example through "..", stops the
                // method before Add and returns 0.
                if (!IsUnderSiteRoot(HtmlFile))
                    return result;
                model_article.art_HtmlFile = HtmlFile; 
                model_article.art_HrefUrl = xytools.form_get("txt_art_HrefUrl"); 
                model_article.art_AudiTing =int.Parse(xytools.form_get("ra_ra_art_AudiTing"));
                model_article.art_KeyWords = xytools.form_get("txt_art_KeyWords");
                model_article.art_Description = xytools.form_get("txt_art_Description");
                model_article.CustomClassId =int.Parse(xytools.form_get("hid_ccid"));

                model_article.art_Ato = "dorbefen_AdminInfo"; //作者表
                // bll_article.Add returns the new article id, and the language and resource saves
                // below attach their rows to it.
                result = bll_article.Add(model_article);// 返回文章ID

                //添加多语言
                _control.AddLanguage ucAddLanguage = new _control.AddLanguage();
                // New control instances, not the ones loaded for display, read the posted language
                // and resource values and save them under the new id, with FromTable set to the
                // article table.
                ucAddLanguage.FiledId = result.ToString();
                ucAddLanguage.FromTable = "dorbefen_Article";
                ucAddLanguage.PostActionSave();


                //添加资源
                _control.AddRes ucAddRes = new _control.AddRes();
                ucAddRes.FiledId = result.ToString();
                ucAddRes.FromTable = "dorbefen_Article";
                ucAddRes.PostActionSave();
                
            }
            catch (Exception ex)
            {
                // If the exception happens after Add, result already holds the new id and is still
                // returned, so the caller reports success.
                EasyLog.WriteLog(ex);// 错误信息记录
            }
            return result; 
        }
        //判断站点相对路径是否位于站点根目录内
        private bool IsUnderSiteRoot(string relativePath)
        {
            // Same check as on the column page: root and candidate become absolute paths with ".."
            // collapsed and leading slashes trimmed, then are compared by case-insensitive prefix.
            string root = System.IO.Path.GetFullPath(Server.MapPath("~/"));
            string full = System.IO.Path.GetFullPath(System.IO.Path.Combine(root, (relativePath ?? string.Empty).Replace('/', '\\').TrimStart('\\')));
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        //结果添加多语言
        protected void AddLanguage(int artid)
        {
            MelnoLia.Basic.BLL.dorbefen_Language bll_lang = new MelnoLia.Basic.BLL.dorbefen_Language();
            MelnoLia.Data.Model.dorbefen_Language model_lang = new MelnoLia.Data.Model.dorbefen_Language();
            model_lang.FieldId = artid;
            model_lang.FromTable = xytools.form_get("t_from_table");
            model_lang.LanguageType = xytools.StringToInt(xytools.form_get("sel_language"), 1);
            model_lang.FieldName = "";



        }
        #endregion
    }
}
