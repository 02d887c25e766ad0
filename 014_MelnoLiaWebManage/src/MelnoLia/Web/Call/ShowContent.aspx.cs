/*
 * Renders a content page at run time from the query's id and table. ShowInit picks a language, a
 * parse mode and a current page, and asks the matching business object for the item's template
 * path. It then writes the parsed HTML of that template straight to the response.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using MelnoLia.Parse;
using MelnoLia.Utility;

namespace MelnoLia.Web.Call
{
    /// <summary>
    /// 前端显示文档内容页
    /// </summary>
    public partial class ShowContent : System.Web.UI.Page
    {        
        /// <summary>
        /// The business objects are created only in the switch case that matches the requested
        /// table.
        /// </summary>
        BLL.dorbefen_Article bll_art;//文章
        BLL.dorbefen_Soft bll_soft;//软件
        BLL.dorbefen_PhotoClass bll_photoclass;//图片
        BLL.dorbefen_Video bll_video;//视频
        BLL.dorbefen_SinglePage bll_singlepage;//单网页
        BLL.dorbefen_Special bll_special;//专题
        Basic.BLL.dorbefen_Content bll_content;//多内容  

        /// <summary>
        /// Both id and table must be in the query, and an id that is 0 or not numeric ends the
        /// request without output.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //应该有传过来的id
            if (!IsPostBack)
            {
                string[] int_param = new string[] { "id", "table" };
                if (xytools.url_existNoData(int_param))
                {
                    //id 不能为零
                    if (xytools.StringToInt(xytools.url_get("id"), 0) != 0)
                        ShowInit(int.Parse(xytools.url_get("id")), xytools.url_get("table"));
                }
            }       
           
        }

        /// <summary>
        /// 显示页初使化
        /// </summary>
        protected void ShowInit(int id,string table)
        {
            //初使实例
            BodyInfo bodyobj = new BodyInfo();
            // Dynamic HTML parsing is the default mode and stays in place when the query has no
            // action.
            bodyobj.ParseTemAction =  ParseEnum.ParseTemAction.动态页解析Html;
            
            // Language starts at the configured default. The cookie then replaces it, and the url
            // parameter replaces that, so the url wins. Example: cookie "2" with language=3 gives
            // 3. Each StringToInt call falls back to the value it already has.
            int language = (int)Config.Basic.DefualtLanguag;
            //是否额外指定了 语言版本，栏目id,url:language={0}
            if (!string.IsNullOrEmpty(CookieHelper.GetCookie("dorbefen_language_type")))
            {
                language = xytools.StringToInt(CookieHelper.GetCookie("dorbefen_language_type"), language);
            }

            if (xytools.url_get("language") != "")
            {
                language = xytools.StringToInt(xytools.url_get("language"), language);
            }
            //后台预览缓存模块支持
            if (xytools.url_existNoData(new string[] { "action" }))
            {
                // "show" keeps dynamic parsing. Any other non-empty action switches to the
                // template-management edit mode.
                if (xytools.url_get("action") == "show")
                    //显示
                    bodyobj.ParseTemAction = ParseEnum.ParseTemAction.动态页解析Html;
                else
                    //保存模板数据到，temp---> body.temp
                    bodyobj.ParseTemAction = ParseEnum.ParseTemAction.模板管理的编辑文件内容;
            }
                
            bodyobj.key_id = id.ToString();
            bodyobj.key_table = table;
            // The int is cast to the Config.Language enum without a range check.
            bodyobj.Language = (Config.Language)language;
            //指定分页条url
            bodyobj.PageObj = new BodyInfo.Repeate.PageAttribute();           
            // The pager builds its links on ShowContent.aspx plus the query string that
            // xyurl.GetQueryRemovePage returns.
            bodyobj.PageObj.PageUrl = "ShowContent.aspx?"+ xyurl.GetQueryRemovePage(Request.QueryString);
            if (!string.IsNullOrEmpty(xytools.url_get("page")))
            {
                bodyobj.PageObj.PagCur = xytools.url_get("page");
            }
            else
            {
                // With no page parameter the first page is shown.
                bodyobj.PageObj.PagCur = "1";
            }
            
            //指定解析Html
            string PathHtml = string.Empty;

            // Lower-casing makes the table match case-insensitive, so "Dorbefen_Article" hits the
            // article case.
            switch (table.ToLower())
            {
                case "dorbefen_article":
                    //文章
                    bll_art = new BLL.dorbefen_Article();
                    // The template path from the table is mapped under the site root to a physical
                    // file for the parser.
                    PathHtml = Server.MapPath("~/" + bll_art.GetTemPathById(id));
                    break;
                case "dorbefen_soft":
                    //软件
                    bll_soft = new BLL.dorbefen_Soft();
                    PathHtml = Server.MapPath("~/" + bll_soft.GetTemPathById(id));
                    break;
                case "dorbefen_photoclass":
                    //图片
                    bll_photoclass = new BLL.dorbefen_PhotoClass();
                    PathHtml = Server.MapPath("~/" + bll_photoclass.GetTemPathById(id));
                    break;
                case "dorbefen_video":
                    //视频
                    bll_video = new BLL.dorbefen_Video();
                    PathHtml = Server.MapPath("~/" + bll_video.GetTemPathById(id));
                    break;
                case "dorbefen_singlepage":
                    //单网页
                    bll_singlepage = new BLL.dorbefen_SinglePage();
                    PathHtml = Server.MapPath("~/" + bll_singlepage.GetTemPathById(id));
                    break;
                case "dorbefen_special":
                    //专题
                    bll_special = new BLL.dorbefen_Special();
                    PathHtml = Server.MapPath("~/" + bll_special.GetTemPathById(id));
                    break;
                case "dorbefen_content":
                    //多内容                    
                    bll_content = new Basic.BLL.dorbefen_Content();
                    PathHtml = Server.MapPath("~/" + bll_content.GetTemPathById(id));
                    break;
            }
            // A table with no matching case leaves PathHtml empty, and that empty path is still
            // passed to the parser.
            Response.Write(ParseHTML.GetTemToParse(PathHtml, bodyobj));                     
        }

    }
}
