/*
 * Renders a single content item named by id and table in the query string. ShowInit builds a
 * BodyInfo with language, parse action and paging. It then picks the business object for the table
 * to find the item's column, that column's template group and the item's template file, and writes
 * the parsed template. Unlike the column page, a language from the URL applies to this request
 * only and is not stored in the cookie.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Utility;
using MelnoLia.Action;
using MelnoLia.Basic;
using MelnoLia.Parse;
using MelnoLia.Basic.BLL;

namespace MelnoLia.Web.View
{
    public class Content : System.Web.UI.Page
    {
        dorbefen_Article bll_art;
        dorbefen_SinglePage bll_singlepage;
        dorbefen_Content bll_content;
        dorbefen_CustomClass cc;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string[] fields = { "id", "table" };
                // Both id and table must pass url_existNoData, and id must convert to a nonzero
                // number, before anything is rendered.
                if (xytools.url_existNoData(fields) && xytools.StringToInt(xytools.url_get("id"),0) != 0)
                {
                    ShowInit(int.Parse(xytools.url_get("id")), xytools.url_get("table"));
                }
            }
        }
        /// <summary>
        /// 初始化信息栏目
        /// </summary>
        /// <param name="id"></param>
        /// <param name="table"></param>
        protected void ShowInit(int id, string table)
        {
            BodyInfo bi = new BodyInfo();
            // Registration is the action when no action parameter is given.
            bi.ParseTemAction = ParseEnum.ParseTemAction.Registration;
            
            string tgguid = string.Empty;
            int lan = (int)MelnoLia.Config.Basic.DefualtLanguag;
            if (!string.IsNullOrEmpty(CookieHelper.GetCookie("dorbefen_language_type")))
            {
                lan = xytools.StringToInt(CookieHelper.GetCookie("dorbefen_language_type"), lan);
            }
            if (xytools.url_get("language") != "")
            {
                lan = xytools.StringToInt(xytools.url_get("language"), lan);
            }
            //--内容页动作
            if(xytools.url_existNoData(new string[]{"action"}))
            {
                // action=show keeps Registration. Any other action value that is present, such as
                // action=preview, switches to Notice.
                if(xytools.url_get("action") == "show")
                {
                    bi.ParseTemAction = ParseEnum.ParseTemAction.Registration;
                }
                else
                {
                    bi.ParseTemAction = ParseEnum.ParseTemAction.Notice;
                }
            }
            
            bi.key_id = id.ToString();
            bi.key_table = table;
            bi.Language = (MelnoLia.Config.Language)lan;
            bi.PageObj = new BodyInfo.Repeate.PageAttribute();
            // Paging links point back to this page with the query string as returned by
            // GetQueryRemovePage. With no page parameter the current page is 1.
            bi.PageObj.PageUrl = "Content.aspx?" + xyurl.GetQueryRemovePage(Request.QueryString);
            if (!string.IsNullOrEmpty(xytools.url_get("page")))
            {
                bi.PageObj.PagCur = xytools.url_get("page");
            }
            else
            {
                bi.PageObj.PagCur = "1";
            }
            string path = string.Empty;
            // Table names are compared in lower case, so Dorbefen_Article matches too. An unknown
            // table leaves path and tgguid empty, and the empty path still goes to GetTemToParse.
            switch (table.ToLower())
            {
                case "dorbefen_article":
                    bll_art = new dorbefen_Article();
                    tgguid = ColumnServer.GetTemplateGroupByid(SafeConvert.ToInt(bll_art.GetCustomClassIdById(id)));//查看栏目的模板组
                    path = Server.MapPath(bll_art.GetTemPathById(id));
                    break;
                case "dorbefen_singlepage":
                    bll_singlepage = new dorbefen_SinglePage();
                    int cid = SafeConvert.ToInt(bll_singlepage.GetCustomClassIdById(id));
                    tgguid = ColumnServer.GetTemplateGroupByid(cid);
                    path = Server.MapPath(bll_singlepage.GetTemPathById(id));
                    // A single page is keyed to its column, not to its own row. For page 5 in
                    // column 12, key_table becomes the column type name and key_id becomes 12.
                    bi.key_table = typeof(dorbefen_CustomClass).Name;
                    bi.key_id = cid.ToString();
                    break;
                case "dorbefen_content":
                 
                    bll_content = new dorbefen_Content();
                    tgguid = ColumnServer.GetTemplateGroupByid(SafeConvert.ToInt(bll_content.GetCustomClassIdById(id)));//查看栏目的模板组
                    path = Server.MapPath(bll_content.GetTemPathById(id));
                    break;
            }
            // The template group is set only when one was found. Otherwise BodyInfo keeps the
            // group it was created with.
            if (!string.IsNullOrEmpty(tgguid))
            {
                bi.CurrentTemplateGroupGuid = tgguid;
            }
            Response.Write(ParseHTML.GetTemToParse(path, bi));
        }
    }
}
