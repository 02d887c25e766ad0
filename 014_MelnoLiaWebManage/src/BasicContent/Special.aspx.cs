/*
 * Lists special-topic records for the admin pages, one page at a time, filtered by the query
 * string. On a first (non-postback) request, Page_Load builds a SQL WHERE fragment from the cid,
 * hi_p_id, field-search and date-range parameters. It reads the page size from site info and
 * passes the fragment to GetListPage, which also fills the total counts by ref. Those counts drive
 * the pager HTML in pagehtml, and the rows are bound to repeater R1.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.BasicContent
{
    public partial class Special : System.Web.UI.Page
    {

        MelnoLia.BLL.dorbefen_Special bll_spe = null;
        /// <summary>
        /// Instantiated only for the spe_Uid search, to turn a publisher name into an id.
        /// </summary>
        PelraVio.BLL.dorbefen_UsersInfo bll_users = null;
        MelnoLia.Model.CMS.SiteInfo model_siteinfo = null;
        string benye_url;
        /// <summary>
        /// Rows per page: ConListEntry from site info, or 10 when site info is null.
        /// </summary>
        int page_lineg;
        protected System.Web.UI.WebControls.Repeater R1;
        public int _page = 1;
        /// <summary>
        /// zs and item_zs are filled by GetListPage through ref; only zs is passed on to the pager.
        /// </summary>
        public int zs = 0;
        public int item_zs = 0;
        public string pagehtml = "";
        public string from_url = String.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Everything below runs only on a non-postback request, and every filter comes from
            // the query string, not from posted fields.
            if (!IsPostBack)
            {
                // Starts with an always-true condition so that each filter can be appended as "and
                // ..." without checking whether it is the first.
                System.Text.StringBuilder where_sql = new System.Text.StringBuilder(" 1=1 ");
                string[] action, page, cid;
                /* 搜索过程开始 */
                action = new string[] { "action" };
                page = new string[] { "page" };
                cid = new string[] { "cid" };
                if (xytools.url_existNoData(cid))
                {
                    // int.Parse throws FormatException for a non-numeric cid, which ends the
                    // request.
                    where_sql.Append("and CustomClassId=" + int.Parse(xytools.url_get("cid")));
                }
                if (xytools.url_existNoData(page))
                {
                    // Page number defaults to 1 when absent, and a non-numeric value throws here.
                    _page = int.Parse(xytools.url_get("page"));
                }
                if (xytools.url_existNoData(action) && xytools.url_get("action") == "search")
                {
                    string[] hi_p_id;
                    hi_p_id = new string[] { "hi_p_id" };
                    // A hi_p_id of 0 means no class filter; any other value adds another
                    // CustomClassId condition to the fragment.
                    if (xytools.url_existNoData(hi_p_id) && xytools.url_get("hi_p_id") != "0")
                    {
                        where_sql.Append(" and ");
                        where_sql.Append("CustomClassId=" + int.Parse(xytools.url_get("hi_p_id")));
                    }
                    //搜索条件
                    string txt_con = System.Web.HttpContext.Current.Server.UrlDecode(xytools.url_get("txt_con"));
                    string sel_key = System.Web.HttpContext.Current.Server.UrlDecode(xytools.url_get("sel_key"));
                    // The field condition is added only when both the search text and the chosen
                    // field are present.
                    if (xytools.DataIsNoNull(txt_con, sel_key))
                    {
                        where_sql.Append(" and ");
                        switch (sel_key)
                        {
                            case "spe_Title"://标题
                                // Single quotes are doubled so the text stays inside the SQL
                                // string literal; for example it's becomes it''s.
                                where_sql.Append("spe_Title LIKE '%" + txt_con.Replace("'", "''") + "%'");
                                break;
                            case "spe_Reading"://浏览次数
                                where_sql.Append("spe_Reading LIKE '%" + txt_con.Replace("'", "''") + "%'");
                                break;
                            case "spe_Uid"://发布人
                                bll_users = new PelraVio.BLL.dorbefen_UsersInfo();
                                // Publisher search compares ids exactly rather than using LIKE:
                                // the typed name is first converted with GetUidByName.
                                where_sql.Append("spe_Uid=" + bll_users.GetUidByName(txt_con));
                                break;
                        }
                    }
                    //搜索值载入
                    string[] fitime;
                    fitime = new string[] { "fitime" };
                    if (xytools.url_existNoData(fitime) && xytools.url_get("fitime") == "1")
                    {
                        DateTime time_start, time_end;
                        string time_name;
                        time_name = xytools.url_get("time_name");
                        // Needs a start date, an end date and a column name; both dates must
                        // parse, and the column name may hold only letters, digits and
                        // underscores, not starting with a digit. The start is set to 00:00:00 and
                        // the end to 23:59:59, so both whole days fall inside BETWEEN.
                        if (xytools.DataIsNoNull(xytools.url_get("txt_start_time"), xytools.url_get("txt_end_time"), time_name)
                            && DateTime.TryParse(xytools.url_get("txt_start_time") + " 00:00:00", out time_start)
                            && DateTime.TryParse(xytools.url_get("txt_end_time") + " 23:59:59", out time_end)
                            && System.Text.RegularExpressions.Regex.IsMatch(time_name ?? string.Empty, "^[A-Za-z_][A-Za-z0-9_]*$"))
                        {
                            where_sql.Append(" and ");
                            where_sql.Append(time_name + " BETWEEN '" + time_start + "' AND '" + time_end + "' ");
                        }
                        else
                        {
                            // Reached when fitime=1 but any of those checks fails; no date
                            // condition is added and the list still loads.
                            xytools.web_alert("日期范围未输入");
                        }
                    }
                }
                /* 搜索过程结束 */

                bll_spe = new MelnoLia.BLL.dorbefen_Special();
                model_siteinfo = MelnoLia.Config.SiteInfo.GetSiteInfo();
                #region 调用列表显示条数
                if (model_siteinfo != null)
                {
                    page_lineg = int.Parse(model_siteinfo.ConListEntry.ToString());
                }
                else
                {
                    page_lineg = 10;
                }
                #endregion
                // Fetches page _page of page_lineg rows matching the fragment.
                DataSet ds = bll_spe.GetListPage(page_lineg, _page, where_sql.ToString(), ref zs, ref item_zs);


                MelnoLia.Parse.BodyInfo.Repeate.PageAttribute page_att = new MelnoLia.Parse.BodyInfo.Repeate.PageAttribute();
                page_att.PagCur = _page.ToString();
                page_att.PageLinage = page_lineg.ToString();
                page_att.PageShowFL = "1";
                page_att.PageShowGo = "1";
                // The pager links reuse the current query string as returned by
                // GetQueryRemovePage, so the active filters carry over between pages.
                benye_url = MelnoLia.Utility.xyurl.GetQueryRemovePage(this.Request.QueryString);
                page_att.PageUrl = "Special.aspx?" + benye_url;
                pagehtml = MelnoLia.Parse.ParseHTML.PageLabel(page_att, zs);

                R1.DataSource = ds;
                R1.DataBind();


                //加载调用前页面
                from_url = HttpContext.Current.Server.UrlEncode(xyurl.GetCurrURL());

            }
        }
    }
}
