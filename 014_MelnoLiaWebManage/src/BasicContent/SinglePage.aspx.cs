/*
 * On the first (non-postback) request, builds a SQL-style filter from query-string values for
 * class id, title or content text and a date range on a named column. It then reads the page size
 * from site info, falling back to 10. GetListPage fetches one page of single-page records with
 * that filter and fills the total counts through out parameters. The total goes to PageLabel to
 * build the pager HTML, and the rows are bound to R1.
 */
using System;
using System.Text;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using MelnoLia.BLL;
using MelnoLia.Utility;
using MelnoLia.Web.UI;
using MelnoLia.Model;
using static MelnoLia.Parse.BodyInfo.Repeate;
using System.Text.RegularExpressions;


namespace MelnoLia.Web.Manage.basiccontent
{
    public partial class SinglePage : ManagePagebasic
    {
        /// <summary>
        /// Receives the DataSet returned by GetListPage on each first load.
        /// </summary>
        protected System.Web.UI.WebControls.Repeater R1;

        private MelnoLia.BLL.dorbefen_SinglePage bll_singlepage = new MelnoLia.BLL.dorbefen_SinglePage();

        /// <summary>
        /// Stays 1 when the query string has no page value.
        /// </summary>
        public int _page = 1;
        /// <summary>
        /// Filled by GetListPage as an out value and passed to PageLabel as the total for the
        /// pager.
        /// </summary>
        public int zs = 0;
        public int item_zs = 0;
        public string pagehtml = "";

        public string from_url = string.Empty;


        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The " 1=1 " seed lets every later condition be appended with a leading "and"
                // without checking whether it is the first.
                StringBuilder sb = new StringBuilder(" 1=1 ");
                string[] action_param = { "action" };
                string[] url_page = { "page" };
                string[] url_cid = { "cid" };
                if (xytools.url_existNoData(url_cid))
                {
                    // int.Parse throws on a non-numeric cid, so only an integer reaches the filter
                    // text.
                    sb.Append("and CustomClassId=" + int.Parse(xytools.url_get("cid")));
                }
                if (xytools.url_existNoData(url_page))
                {
                    _page = int.Parse(xytools.url_get("page"));
                }
                // The text, class and date filters below apply only when action equals "search".
                if (xytools.url_existNoData(action_param) && xytools.url_get("action") == "search")
                {
                    string[] auth_param = { "hi_p_id" };
                    // A hi_p_id of "0" adds no class condition; if cid was also given, both class
                    // conditions are appended.
                    if (xytools.url_existNoData(auth_param) && xytools.url_get("hi_p_id") != "0")
                    {
                        sb.Append(" and ");
                        sb.Append("CustomClassId=" + int.Parse(xytools.url_get("hi_p_id")) + "");
                    }
                    string con = Server.UrlDecode(xytools.url_get("txt_con"));
                    string key = Server.UrlDecode(xytools.url_get("sel_key"));
                    if (xytools.DataIsNoNull(con, key))
                    {
                        sb.Append(" and ");
                        // Doubles single quotes so that a quote in the search text stays inside
                        // the LIKE literal; for example O'Neil becomes O''Neil.
                        string safe_con = con == null ? con : con.Replace("'", "''");
                        // Only sp_title and sp_con map to columns.
                        switch (key)
                        {
                            case "sp_title":
                                sb.Append("sp_Title LIKE '%" + safe_con + "%'");
                                break;
                            case "sp_con":
                                sb.Append("sp_Con LIKE '%" + safe_con + "%'");
                                break;
                        }

                    }
                    string[] date_search_param = { "fitime" };
                    if (xytools.url_existNoData(date_search_param) && xytools.url_get("fitime") == "1")
                    {
                        string start_time_str = xytools.url_get("txt_start_time");
                        string end_time_str = xytools.url_get("txt_end_time");
                        DateTime start_time, end_time;
                        string date_type = xytools.url_get("time_name");
                        // The start day is padded to 00:00:00 and the end day to 23:59:59, so
                        // records from the whole end day fall inside BETWEEN.
                        if (xytools.DataIsNoNull(start_time_str, end_time_str, date_type)
                            && DateTime.TryParse(start_time_str + " 00:00:00", out start_time)
                            && DateTime.TryParse(end_time_str + " 23:59:59", out end_time))
                        {
                            // date_type is placed in the filter as a bare column name, so only
                            // identifier-shaped values (a letter or underscore, then letters,
                            // digits or underscores) are used; any other value drops the date
                            // condition without a message.
                            if (date_type != null && Regex.IsMatch(date_type, @"^[A-Za-z_][A-Za-z0-9_]*$"))
                            {
                                sb.Append(" and ");
                                sb.Append("" + date_type + " BETWEEN '" + start_time + "' AND '" + end_time + "' ");
                            }
                        }
                        else
                        {
                            // Shown when any of the three date values is missing or either date
                            // fails to parse.
                            xytools.web_alert("日期范围未输入");
                        }
                    }
                }
                model_siteinfo = MelnoLia.Config.SiteInfo.GetSiteInfo();
                if (model_siteinfo != null)
                {
                    // ConListEntry supplies the number of rows per page.
                    page_lineg = int.Parse(model_siteinfo.ConListEntry.ToString());
                }
                else
                {
                    page_lineg = 10;
                }
                // Takes the rows per page, the page index and the filter, and returns the page
                // rows while setting zs and item_zs.
                DataSet ds = bll_singlepage.GetListPage(page_lineg, _page, sb.ToString(), out zs, out item_zs);

                PageAttribute pa_home = new PageAttribute();
                pa_home.PagCur = _page.ToString();
                pa_home.PageLinage = page_lineg.ToString();
                pa_home.PageShowFL = "1";
                pa_home.PageShowGo = "1";
                // The query string as returned by GetQueryRemovePage becomes the base URL for the
                // pager links.
                benye_url = xyurl.GetQueryRemovePage(Request.QueryString);
                pa_home.PageUrl = "singlepage.aspx?" + benye_url;
                pagehtml = MelnoLia.Parse.ParseHTML.PageLabel(pa_home, zs);
                R1.DataSource = ds;
                R1.DataBind();
                // URL-encoded so it can be carried as a query-string value.
                from_url = Server.UrlEncode(xyurl.GetCurrURL());
            }
        }

        private MelnoLia.Data.Build.SiteInfo model_siteinfo;
        private string benye_url;
        private int page_lineg;
    }
}
