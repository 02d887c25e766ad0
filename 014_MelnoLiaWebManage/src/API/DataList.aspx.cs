/*
 * Builds a filtered SELECT on the dorbefen_API table from query-string values and binds one page
 * of the results to repeater R1 the first time the page loads. Page_Load calls InitData only when
 * the request is not a postback. InitData reads the page number and, for action=search, adds
 * filters for class id, keyword and date range. It then takes the page size from the site settings
 * (or 10) and runs a paged query that fills zs and item_zs by reference. Finally it builds pager
 * HTML from the current URL minus its page parameter and stores the URL-encoded current address in
 * from_url.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Text.RegularExpressions;

using MelnoLia.Config;
using MelnoLia.Utility;
using MelnoLia.Utility.Data;
using MelnoLia.Basic;
using MelnoLia.BLL.DataCenter;
using MelnoLia.Basic.BLL;

using MelnoLia.Web.UI;

using MelnoLia.Data.Model;
using MelnoLia.Data.Build;

using MelnoLia.Parse;
using static MelnoLia.Parse.BodyInfo.Repeate;
namespace MelnoLia.Web.Manage.API
{
    public partial class List : ManageBasicPage
    {
        /// <summary>
        /// Stays 1 when the query string has no page parameter.
        /// </summary>
        public int _page =1;
        public int zs = 0;
        public int item_zs = 0;
        private string benye_url;
        public string pagehtml = "";
        public string from_url = string.Empty;
        private int page_lineg;
        public int int_cid = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                InitData();   
            }
        }
        protected void InitData()
        {

            // Starting with "where 1=1" lets every optional filter be appended as " and ..."
            // without checking whether it is the first condition.
            StringBuilder sb = new StringBuilder(" select * from dorbefen_API where 1=1 ");
            string[] queryarr ={ "action" };
            //查询列表页
            string[] pagenamearr ={ "page" };
            if (xytools.url_existNoData(pagenamearr))
            {
                // int.Parse throws a FormatException if the page value is not a whole number.
                _page = int.Parse(xytools.url_get("page"));
            }
            if (xytools.url_existNoData(queryarr))
            {
                //查询参数不为空的话
                if (xytools.url_get("action") == "search")
                {
                    string[] sel_pidarr ={ "hi_p_id" };
                    if (xytools.url_existNoData(sel_pidarr))
                    {
                        // A value of "0" adds no class filter; any other value goes through
                        // int.Parse, so only numeric ids reach the SQL text.
                        if (xytools.url_get("hi_p_id") != "0")
                        {
                            sb.Append(" and ");
                            sb.Append("CustomClassId=" + int.Parse(xytools.url_get("hi_p_id")));

                        }
                    }
                    //关键词不为空,并且搜索条件不为空
                    string key = Server.UrlDecode(xytools.url_get("txt_con"));
                    string field = Server.UrlDecode(xytools.url_get("sel_key"));
                    if (xytools.DataIsNoNull(key, field))
                    {
                        // Doubling single quotes keeps the keyword inside the quoted LIKE literal
                        // built below.
                        key = key.Replace("'", "''");
                        sb.Append(" and ");
                        switch (field)
                        {
                            case "art_title":
                                sb.Append("Name LIKE '%" + key + "%'");
                                break;
                            case "art_con":
                                sb.Append("Con LIKE '%" + key + "%'");
                                break;
                            // For art_uid or an unrecognized field, "1=1" is appended so the " and
                            // " already added still forms valid SQL.
                            case "art_uid":
                            default:
                                sb.Append("1=1");
                                break;
                        }
                    }
                    //如果日期范围选中，则检测值是否填写
                    string[] fitimearr ={ "fitime" };
                    if (xytools.url_existNoData(fitimearr))
                    {
                        if (xytools.url_get("fitime") == "1")
                        {
                            string start_time_str = xytools.url_get("txt_start_time");
                            string end_time_str = xytools.url_get("txt_end_time");
                            DateTime start_time, end_time;
                            string tm_name = xytools.url_get("time_name");
                            if (tm_name != null)
                            {
                                // The column name is concatenated straight into the SQL, so
                                // everything except word characters is stripped first.
                                tm_name = Regex.Replace(tm_name, @"[^\w]", "");
                            }
                            // Appending 00:00:00 to the start and 23:59:59 to the end includes
                            // both whole days. For example, the same date in both boxes matches
                            // all of that one day.
                            if (xytools.DataIsNoNull(start_time_str, end_time_str, tm_name) && DateTime.TryParse(start_time_str + " 00:00:00", out start_time) && DateTime.TryParse(end_time_str + " 23:59:59", out end_time))
                            {
                                sb.Append(" and ");
                                sb.Append(tm_name + " BETWEEN '" + start_time + "' AND '" + end_time + "' ");
                            }
                            else
                            {
                                // Shown when a value is missing or cannot be parsed. The query
                                // still runs, just without a date filter.
                                xytools.web_alert("日期范围未输入");
                            }
                        }
                    }
                }
            }


            MelnoLia.Basic.BLL.dorbefen_Article BLL = new MelnoLia.Basic.BLL.dorbefen_Article();
            MelnoLia.Data.Build.SiteInfo model = MelnoLia.Config.SiteInfo.GetSiteInfo();//网站配置表
            if (model != null)
            {
                // ConListEntry supplies the number of rows per page.
                this.page_lineg = int.Parse(model.ConListEntry.ToString());
            }
            else
            {
                this.page_lineg = 10;
            }

            PageDataSet pds = new PageDataSet();
            // The zs and item_zs fields are filled by reference here, and zs is then passed to
            // PageLabel.
            DataSet ds = pds.PageDataSetBySql(sb.ToString(), _page, page_lineg, ref zs, ref item_zs);

            PageAttribute pdM = new PageAttribute();
            pdM.PagCur = _page.ToString();
            pdM.PageLinage = page_lineg.ToString();
            pdM.PageShowFL = "1";
            pdM.PageShowGo = "1";

            // The page parameter is removed from the URL so that the pager links can add their own
            // page number.
            pdM.PageUrl = this.benye_url = "DataList.aspx?" + MelnoLia.Utility.xyurl.GetQueryRemovePage(Request.QueryString);
            this.pagehtml = ParseHTML.PageLabel(pdM, this.zs);
            
                this.R1.DataSource = ds;
                this.R1.DataBind();

                // Stores the current address in URL-encoded form so the page markup can pass it on
                // as a query value.
                this.from_url = Server.UrlEncode(xyurl.GetCurrURL());
        }

        
    }
}
