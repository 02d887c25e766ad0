/*
 * Renders a front-end column page. On the first, non-postback request that carries a usable cid,
 * ShowInit loads that column's record and settles the display language. It then fills a BodyInfo
 * with the column key, parse action, language and paging state, and writes the parsed column
 * template straight to the response. When cid is absent or converts to 0, nothing is written.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Parse;
using MelnoLia.Utility;
using MelnoLia.Config;
using MelnoLia.CMS;

namespace MelnoLia.Web.Call
{
    public class ShowCustomClass : System.Web.UI.Page
    {
        private MelnoLia.BLL.dorbefen_CustomClass bllCustomClass;
        private MelnoLia.Model.dorbefen_CustomClass modelCustomClass;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (xytools.url_existNoData(new string[] { "cid" }))
                {
                    // Only a nonzero result of StringToInt reaches ShowInit; int.Parse then reads
                    // the same raw query value again.
                    if (xytools.StringToInt(xytools.url_get("cid"),0) != 0)
                    {
                        ShowInit(int.Parse(xytools.url_get("cid")));
                    }
                }
            }
        }
        /// <summary>
        /// 输出栏目内容
        /// </summary>
        protected void ShowInit(int cid)
        {
            bllCustomClass = new MelnoLia.BLL.dorbefen_CustomClass();
            modelCustomClass = new MelnoLia.Model.dorbefen_CustomClass();
            modelCustomClass = bllCustomClass.GetModel(cid);
            //读取语言包
            int language_val = (int)MelnoLia.Config.Basic.DefualtLanguag;
            // Later sources override earlier ones: the configured default, then the cookie, then
            // the language query value. The value so far is passed to StringToInt as its fallback.
            if (!string.IsNullOrEmpty(CookieHelper.GetCookie("dorbefen_language_type")))
            {
                language_val = xytools.StringToInt(CookieHelper.GetCookie("dorbefen_language_type"), language_val);
            }
            if (xytools.url_get("language") != "")
            {
                language_val = xytools.StringToInt(xytools.url_get("language"), language_val);
            }
            if (modelCustomClass != null)
            {
                BodyInfo BasicModel = new BodyInfo();
                BasicModel.key_id = cid.ToString();
                BasicModel.key_table = "dorbefen_CustomClass";
                BasicModel.ParseTemAction = ParseEnum.ParseTemAction.CustomClass;
                BasicModel.Language =(MelnoLia.Config.Language)language_val;
                //分页参数
                BasicModel.PageObj = new BodyInfo.Repeate.PageAttribute();
                // The pager's base URL is built from the current query string as
                // GetQueryRemovePage returns it, so pager links stay on this column and language.
                BasicModel.PageObj.PageUrl = "ShowCustomClass.aspx?" + xyurl.GetQueryRemovePage(Request.QueryString);
                if (!string.IsNullOrEmpty(xytools.url_get("page")))
                {
                    BasicModel.PageObj.PagCur = xytools.url_get("page");
                }
                else
                {
                    BasicModel.PageObj.PagCur = "1";
                }
                // cc_Template is stored relative to the application root. For example,
                // "/tem/list.html" becomes "~/tem/list.html", and MapPath turns that into the
                // physical file passed to the parser.
                string Tem_Code = Server.MapPath("~" + modelCustomClass.cc_Template.ToString());//获取模板地址
                Response.Write(ParseHTML.GetTemToParse(Tem_Code,BasicModel));
            }
            else
            {
                Response.Write("不存在此栏目");
            }
        }
    }
}
