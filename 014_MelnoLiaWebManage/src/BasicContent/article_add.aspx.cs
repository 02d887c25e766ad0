/*
 * Adds an article from the admin back end, and shows the empty add form on any other request. On a
 * request with action=add, Page_Load checks the posted fields and calls AddArt. AddArt saves the
 * article row and then saves the multi-language and resource data under the new id. A positive id
 * then triggers BuildCenter.BuildArticleAdd and a redirect to the list. On any other request,
 * Page_Load fills the publish date and default build pattern for the markup and loads the
 * AddLanguage and AddRes user controls into the pLanguage and pRes placeholders.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using MelnoLia.Model;
using MelnoLia.Utility;
using MelnoLia.BLL;

using System.Collections.Generic;
using MelnoLia.Web.Manage._control;

using MelnoLia.CMS;
using MelnoLia.CMS.Build;


namespace MelnoLia.Web.Manage.basiccontent
{
    public partial class article_add : Web.UI.ManagePagebasic
    {
        /// <summary>
        /// Business-layer object whose Add inserts the article row and returns its new id.
        /// </summary>
        MelnoLia.BLL.dorbefen_Article bll_article = new MelnoLia.BLL.dorbefen_Article();
        /// <summary>
        /// Model filled field by field in AddArt from the posted form and then passed to
        /// bll_article.Add.
        /// </summary>
        MelnoLia.Model.dorbefen_Article model_article = new MelnoLia.Model.dorbefen_Article();
        
        /// <summary>
        /// 发布日期
        /// </summary>
        public string E_DateNow = string.Empty;
        /// <summary>
        /// 获取默认栏目的生成方式
        /// </summary>
        public string E_BuildPattern = string.Empty;

        /// <summary>
        /// Decides between handling the post and rendering the empty form, based only on the query
        /// string's action value.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Query key that must be present before the action value is compared with "add".
            string[] j = new string[] { "action" };

            // Every posted field that must exist before anything is saved.
            string[] form = new string[] { "hid_ccid",
                "txt_art_Title",
                "txt_art_AbTitle",
                "txt_art_TitleColor",
                "txt_art_Tags",
                "txt_art_From",
                "txt_txt_art_From2",
                "txt_art_Author",
                "txt_art_Pic",
                "txt_art_AbCon",
                "txt_art_Con",
                "txt_art_AddTime",
                "ra_art_PageWay",
                "ra_art_IsAllowComment",
                "ra_art_Build",
                "txt_art_HtmlFile",
                "txt_art_HrefUrl",
                 "ra_ra_art_AudiTing",               
            };//验证用的form
            // The three fields that must also carry data: category id, title and body.
            string[] form2 = new string[] { "hid_ccid",
                "txt_art_Title",
                "txt_art_Con",        
            };//二次验证

            // Only action=add takes the save path, and any other request renders the form.
            if (xytools.url_existNoData(j) && xytools.url_get("action") == "add")
            {
                //post数据提交了
                if (xytools.form_exist(form) && xytools.form_existNoData(form2))
                {
                    // AddArt returns the id from bll_article.Add, so a value of 0 or less is
                    // treated as a failed insert.
                    int i = AddArt();

                    // The static page is only built once the article row exists, because the build
                    // works from the new id.
                    if (i > 0)
                    {
                        ///布建文章
                        BuildCenter.BuildArticleAdd(i);
                        xytools.web_alert_new_url("添加成功!", "article.aspx");
                    }
                    else
                    {
                        xytools.web_alert("发布失败!");
                    }
                }
                else
                {
                    // Reached when a listed field is absent or one of category, title or body is
                    // empty.
                    xytools.web_alert("必要有表单项为空值!-栏目,标题,内容");
                }
            }
            else
            {
                // Sets the default publish date that the markup shows in the add-time box.
                E_DateNow = DateTime.Now.ToString();
                BuildInfo buildinfo = new BuildInfo();
                // Gets the default build pattern for the markup, which posts it back as
                // txt_BuildPattern.
                E_BuildPattern = buildinfo.GetBuildPattern();

                //加载多语言控件
                AddLanguage l = (AddLanguage)LoadControl("~/Manage/_control/AddLanguage.ascx");
                // The control is tied to the article table so its fields match the ones AddArt
                // saves later.
                l.FromTable = "dorbefen_Article";
                l.FromLanguage = 3;//添加文章默认就有中英文2个版本 

                //初使化数据
                l.ListFieldItem.Add(new AddLanguage.FieldItem("art_Title", "标题", "", 1, "width:80%;"));
                l.ListFieldItem.Add(new AddLanguage.FieldItem("art_AbTitle", "副标题", "", 1, "width:80%;"));
                l.ListFieldItem.Add(new AddLanguage.FieldItem("art_AbCon", "内容摘要", "", 1, "width:80%;"));
                l.ListFieldItem.Add(new AddLanguage.FieldItem("art_Con", "内容", "", 2, ""));
                l.ListFieldItem.Add(new AddLanguage.FieldItem("art_KeyWords", "关键词", "", 1, "width:100%;height:30px;"));
                l.ListFieldItem.Add(new AddLanguage.FieldItem("art_Description", "描述", "", 1, "width:100%;height:30px;"));
                // InitLoad runs only after all six field items are added, so it sees the whole
                // list.
                l.InitLoad();
                // Adding the control to pLanguage is what puts the language inputs into the
                // rendered form.
                this.pLanguage.Controls.Add(l);//添加多语言选项


                //加载资源图片控件
                AddRes res = (AddRes)LoadControl("~/Manage/_control/AddRes.ascx");
                // Resources are recorded against the article table, the same table name AddArt
                // passes to AddRes when saving.
                res.FromTable = "dorbefen_Article";//设置需要添加到资源库的表名        
                // Each list is one resource group with id, title, description and file picker.
                List<AddRes.FieldItem> _l = new List<AddRes.FieldItem>();//构造实例
                _l.Add(new AddRes.FieldItem("res_Id", "资源id", string.Empty, 6, "width:80%"));
                _l.Add(new AddRes.FieldItem("res_Title", "资源标题", string.Empty, 1, "width:80%"));
                _l.Add(new AddRes.FieldItem("res_Con", "资源内容介绍", string.Empty, 4, "width:80%; height:50;"));
                _l.Add(new AddRes.FieldItem("res_Url", "选择本地资源", string.Empty, 5, "width:80%"));
                res.ListItem.Add(_l);//添加到实例

                // A new list is created so this second group does not share its items with the
                // first one; the control therefore gets two resource groups.
                _l = new List<AddRes.FieldItem>();//构造实例
                _l.Add(new AddRes.FieldItem("res_Id", "资源id", string.Empty, 6, "width:80%"));
                _l.Add(new AddRes.FieldItem("res_Title", "资源标题", string.Empty, 1, "width:80%"));
                _l.Add(new AddRes.FieldItem("res_Con", "资源内容介绍", string.Empty, 4, "width:80%; height:50;"));
                _l.Add(new AddRes.FieldItem("res_Url", "选择本地资源", string.Empty, 5, "width:80%"));
                res.ListItem.Add(_l);//添加到实例

                // InitLoad runs after both groups are added.
                res.InitLoad();
                this.pRes.Controls.Add(res);//添加到主面板
            }
        }

        /// <summary>
        /// 添加文章
        /// </summary>        
        protected  int AddArt()
        {
            // Stays 0 if Add does not give back an id, which Page_Load treats as failure.
            int NewArtId = 0;

            model_article.art_Attribute = xytools.form_get("ck_art_Attribute"); //文章属性
            model_article.art_Title = xytools.form_get("txt_art_Title");        //文章标题
            model_article.art_AbTitle = xytools.form_get("txt_art_AbTitle");    //副标题
            model_article.art_TitleColor = xytools.form_get("txt_art_TitleColor"); //标题颜色
            model_article.art_Tags = xytools.form_get("txt_art_Tags");          //关键词Tags
            //转载2个字段取出中间用|隔开 
            model_article.art_From = xytools.form_get("txt_art_From") + "|" + xytools.form_get("txt_txt_art_From2");
            model_article.art_Author = xytools.form_get("txt_art_Author");      //作者
            model_article.art_Pic = xytools.form_get("txt_art_Pic");            //缩图    
            // The abstract is passed through CutString with a limit of 300 before it is stored.
            model_article.art_AbCon = xytools.CutString(xytools.form_get("txt_art_AbCon"),300); //内容摘要    
            model_article.art_Con = xytools.form_get("txt_art_Con");            //文章内容
            // The parsing in this block throws FormatException on text that is not a date, a bool
            // or an int, and this method does not catch it.
            model_article.art_AddTime = DateTime.Parse(xytools.form_get("txt_art_AddTime")); //添加时间
            model_article.art_PageWay = Boolean.Parse(xytools.form_get("ra_art_PageWay")); //文章分页方式(手动/自动)选择true后，内容有分页符则会自动分页
            model_article.art_IsAllowComment = Boolean.Parse(xytools.form_get("ra_art_IsAllowComment")); //是否允许评论
            model_article.art_Build = Boolean.Parse(xytools.form_get("ra_art_Build"));//是否生成（添加时机缺省为 true）
            // Builds the folder part of the static file path, so "news" becomes "/news/".
            string BuildPattern = string.Format("/{0}/", xytools.form_get("txt_BuildPattern"));
            string FileName = xytools.form_get("txt_art_HtmlFile");
            string FileExts = xytools.form_get("txt_art_HtmlFile2");
            // The path is folder, then name, then extension: "/news/" + "123" + ".html" gives
            // "/news/123.html".
            string HtmlFile =  BuildPattern + FileName + FileExts;
            model_article.art_HtmlFile = HtmlFile;
            model_article.art_HrefUrl = xytools.form_get("txt_art_HrefUrl"); //内容涉及跳转，当内容不为空时，跳转将失效
            model_article.art_AudiTing = int.Parse(xytools.form_get("ra_ra_art_AudiTing"));
            model_article.art_KeyWords = xytools.form_get("txt_art_KeyWords");    //关键词
            model_article.art_Description = xytools.form_get("txt_art_Description");//页面描述

            //其他,获得表单的默认值
            model_article.CustomClassId = int.Parse(xytools.form_get("hid_ccid"));
            // The author is the logged-in admin, and art_Ato names the table that this id belongs
            // to.
            model_article.art_Uid = base.CurrentLoginUser.adm_ID;
            model_article.art_Ato = "dorbefen_AdminInfo";

            // Must run before the language and resource saves, because both are keyed by the id it
            // returns.
            NewArtId = bll_article.Add(model_article);
           
            //添加多语言
            AddLanguage _language = new AddLanguage()
            {
                FiledId = NewArtId.ToString(),
                FromTable = "dorbefen_Article",
            };
            // Saves the posted multi-language values against the new article id.
            _language.PostActionSave();

            //添加资源
            AddRes _res = new AddRes()
            {
                FiledId = NewArtId.ToString(),
                FromTable = "dorbefen_Article",            
            };
            // Saves the posted resource groups against the same id.
            _res.PostActionSave();

            return NewArtId;  
        }
        /// <summary>
        /// 弃用
        /// </summary>
        /// <param name="artid"></param>
        protected void  AddLanguage(int artid)
        {
            MelnoLia.BLL.dorbefen_Language bll_language = new MelnoLia.BLL.dorbefen_Language();
            MelnoLia.Data.Model.dorbefen_Language mld_language = new MelnoLia.Data.Model.dorbefen_Language();

            mld_language.FieldId = artid;
            mld_language.FromTable = xytools.form_get("t_from_table");
            mld_language.LanguageType = xytools.StringToInt(xytools.form_get("sel_language"), 1);
            mld_language.FieldName = "";
        }

    }
}
