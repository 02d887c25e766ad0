/*
 * Renders a column page. Page_Load reads cid from the query string on first load, and ShowInit
 * loads the column record and its template path. It then fills a BodyInfo with language, template
 * group, parse action and paging, and writes the template parsed by ParseHTML to the response. The
 * language starts from a default, is replaced by the dorbefen_language_type cookie, then by the
 * URL, and a URL value is saved back to that cookie.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Data.Model;
using MelnoLia.Utility;
using MelnoLia.Action;
using MelnoLia.Basic;
using MelnoLia.Parse;

namespace MelnoLia.Web.View
{
    public class Column : System.Web.UI.Page
    {
        public dorbefen_CustomClass cc;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string[] fields = { "cid" };
                // Both checks must pass. A cid that StringToInt turns into 0, with 0 as its
                // fallback, leaves the page empty.
                if (xytools.url_existNoData(fields) && xytools.StringToInt(xytools.url_get("cid"),0) != 0)
                {
                    ShowInit(int.Parse(Utility.xytools.url_get("cid")));
                }
            }

        }
        /// <summary>
        /// 栏目信息显示
        /// </summary>
        /// <param name="cid"></param>
        protected void ShowInit(int cid)
        {
            // The template path is fetched before the record is checked, and AppReplace later
            // rewrites it by reference.
            string path = ColumnServer.GetTemplate(cid);
            cc = new MelnoLia.Basic.BLL.dorbefen_CustomClass().GetModel(cid);
            if (cid != 0 && cc != null)
            {
                #region 请求方式判断
                int lan = (int)MelnoLia.Config.Basic.DefualtLanguag;
                if (!string.IsNullOrEmpty(CookieHelper.GetCookie("dorbefen_language_type")))
                {
                    lan = xytools.StringToInt(CookieHelper.GetCookie("dorbefen_language_type"), lan);
                }
                // Later sources win. With a cookie value of 2 and language=3 in the URL, lan ends
                // as 3 and the cookie is set to 3.
                if (xytools.url_get("language") != "" || xytools.url_get("lan") != "")
                {
                    lan = xytools.StringToInt(xytools.url_get("language"), lan);
                    CookieHelper.Set("dorbefen_language_type", lan.ToString(),1);
                }
                #endregion

                BodyInfo bi = new BodyInfo();
                bi.key_id = cid.ToString();
                bi.key_table = typeof(dorbefen_CustomClass).Name;
                bi.CurrentTemplateGroupGuid = cc.cc_TemplateGroup;
                // Only show=1 selects Notice. Any other or missing value parses as Registration.
                if (xytools.url_get("show") == "1")
                {
                    bi.ParseTemAction = ParseEnum.ParseTemAction.Notice;
                }
                else
                {
                    bi.ParseTemAction = ParseEnum.ParseTemAction.Registration;
                }
                bi.Language = (MelnoLia.Config.Language)lan;
                bi.PageObj = new BodyInfo.Repeate.PageAttribute();
                bi.PageObj.PageUrl = typeof(MelnoLia.Web.View.Column).Name + ".aspx?" + xyurl.GetQueryRemovePage(Request.QueryString);

                if (!string.IsNullOrEmpty(xytools.url_get("page")))
                {
                    bi.PageObj.PagCur = xytools.url_get("page");
                }
                else
                {
                    bi.PageObj.PagCur = "1";
                }
                ParseHTML.AppReplace(ref path, ref bi);
                // A null path left by AppReplace is mapped as an empty string instead of being
                // passed to MapPath as null.
                path = Server.MapPath(path ?? "");
                Response.Write(ParseHTML.GetTemToParse(path, bi));
            }
            else
            {
                Response.Write("不存在此栏目");
            }
        }
    }
}
