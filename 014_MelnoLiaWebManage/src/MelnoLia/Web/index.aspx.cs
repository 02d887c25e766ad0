/*
 * Serves the site home page. It looks up the column named as the home page within the current
 * template group and parses that column's template with a BodyInfo carrying language and paging,
 * then writes the result. When no such column exists, the visitor is sent to the install page.
 * When any step throws, the exception is logged first and the same redirect follows.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Basic.BLL;
using MelnoLia.Basic;
using MelnoLia.Action;
using MelnoLia.Utility;
using MelnoLia.Config;
using MelnoLia.Parse;

namespace MelnoLia.Web
{
    public class index : System.Web.UI.Page
    {
        dorbefen_CustomClass cc;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                InitView();
            }
        }
        /// <summary>
        /// 加载网站的首页
        /// </summary>
        protected void InitView()
        {
            try
            {
                if (!IsPostBack)
                {
                    cc = new dorbefen_CustomClass();
                    // The filter accepts the home-page name with or without a space between its
                    // two characters, and only rows of the active template group. That group's
                    // Guid is inserted directly into the filter text.
                    DataSet ds = cc.GetList(string.Format("(cc_Name='首页' or cc_name='首 页') and cc_TemplateGroup='{0}'", TemplateServer.CurrentTemplateGroup.Guid));
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        // Only the first matching row is used, and its first column is taken as
                        // the column id.
                        string cc_id = ds.Tables[0].Rows[0][0].ToString();
                        string path = Server.MapPath(ColumnServer.GetTemplate(SafeConvert.ToInt(cc_id)));
                        BodyInfo bi = new BodyInfo("dorbefen_CustomClass", cc_id);
                        bi.CurrentTemplateGroupGuid = TemplateServer.CurrentTemplateGroup.Guid;
                        // The language starts from the default, is replaced by the cookie value,
                        // then by the language URL parameter. The URL value is not written back to
                        // the cookie here.
                        int lan = (int)MelnoLia.Config.Basic.DefualtLanguag;
                        if (!string.IsNullOrEmpty(CookieHelper.GetCookie("dorbefen_language_type")))
                        {
                            lan = xytools.StringToInt(CookieHelper.GetCookie("dorbefen_language_type"), lan);
                        }
                        if (xytools.url_get("language") != "")
                        {
                            lan = xytools.StringToInt(xytools.url_get("language"), lan);
                        }
                        bi.Language = (MelnoLia.Config.Language)lan;
                        bi.ParseTemAction = ParseEnum.ParseTemAction.Registration;
                        bi.PageObj = new BodyInfo.Repeate.PageAttribute();
                        bi.PageObj.PageUrl = "index.aspx?" + xyurl.GetQueryRemovePage(Request.QueryString);
                        if (!string.IsNullOrEmpty(xytools.url_get("page")))
                        {
                            bi.PageObj.PagCur = xytools.url_get("page");
                        }
                        else
                        {
                            bi.PageObj.PagCur = "1";
                        }
                        Response.Write(ParseHTML.GetTemToParse(path, bi));
                    }
                    else
                    {
                        Response.Redirect("/Install/index.aspx");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookup or the parsing is logged before the same redirect
                // used when no home column exists.
                EasyLog.WriteLog(ex);
                Response.Redirect("/Install/index.aspx");
            }
            finally
            {

            }
        }
    }
}
