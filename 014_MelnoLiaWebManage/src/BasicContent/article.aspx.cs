/*
 * Lists rows from dorbefen_Article in the R1 repeater, with optional category, keyword and date
 * filters taken from the query string. On the first request only, the code grows a SQL WHERE text
 * seeded with " 1=1 ", asks GetListPage for one page of rows, and builds pager HTML from the
 * current query string. cid and page are read on every first load. The other filters apply only
 * when action=search. Rows per page come from the site settings, or 10 when those are missing.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using MelnoLia.Utility;
using MelnoLia.BLL;
using MelnoLia.Model;
using UsersCenter.BLL;
using UsersCenter.Model;
using MelnoLia.Parse;
using MelnoLia.CMS;
using MelnoLia.Config;
using MelnoLia.Model.CMS;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage.basiccontent
{
    public partial class article : ManagePagebasic
    {
        
        MelnoLia.BLL.dorbefen_Article bll_art;
        UsersCenter.BLL.dorbefen_UsersInfo bll_users;
        private MelnoLia.Model.CMS.SiteInfo model_siteinfo;
        private string benye_url;
        private int page_lineg;
        
        /// <summary>
        /// Page to show, defaulting to 1. The same value goes to GetListPage and to PageLabel.
        /// </summary>
        public int _page = 1;
        /// <summary>
        /// Both counters are written by GetListPage through ref. Only zs is used afterwards, as the
        /// third argument to PageLabel.
        /// </summary>
        public int zs = 0;
        public int item_zs = 0;
        public string pagehtml = "";
        public string from_url = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //定义搜索条件的参数
                StringBuilder s_con = new StringBuilder(" 1=1 ");
                string[] feildarry ={"action"};
                string[] feildarry_1 ={"page"};
                string[] feildarry_2 ={"cid"};
                if (xytools.url_existNoData(feildarry_2))
                {
                    // The cid value must parse as an int, otherwise int.Parse throws before any
                    // query runs. The seed " 1=1 " ends with a space, so "and" joins cleanly.
                    s_con.Append("and CustomClassId="+int.Parse(xytools.url_get("cid")));
                }
                 if (xytools.url_existNoData(feildarry_1))
                {
                    _page = int.Parse(xytools.url_get("page"));
                }

                 if (xytools.url_existNoData(feildarry) && xytools.url_get("action") == "search")
                 {
                    #region//获取搜索条件
                     string[] id= {"hi_p_id"};
                    // hi_p_id "0" means no category term is added. A separate cid term, if
                    // present, stays in the filter and is ANDed with this one.
                    if (xytools.url_existNoData(id) && xytools.url_get("hi_p_id") != "0")
                    {
                        s_con.Append(" and ");
                         s_con.Append("CustomClassId="+int.Parse(xytools.url_get("hi_p_id")));
                    }
                     string con = Server.UrlDecode(xytools.url_get("txt_con"));
                     string sel = Server.UrlDecode(xytools.url_get("sel_key"));
                     // Both the keyword and the column key are required. The switch then maps
                     // sel_key to the column to search.
                     if (xytools.DataIsNoNull(con, sel))
                     {
                         s_con.Append(" and ");
                         switch (sel)
                         {
                             // Doubling single quotes keeps the keyword inside the quoted LIKE
                             // pattern. For example, txt_con O'Neil becomes art_title LIKE
                             // '%O''Neil%'.
                             case "art_title": s_con.Append("art_title LIKE '%" + con.Replace("'", "''") + "%'");
                                 break;
                             case "art_con": s_con.Append("art_con LIKE '%" + con.Replace("'", "''") + "%'");
                                 break;
                             case "art_uid":
                                 bll_users = new UsersCenter.BLL.dorbefen_UsersInfo();
                                 // The key is art_uid but the column written is art_Uid. The value
                                 // comes straight from GetUidByName and is appended without
                                 // quotes.
                                 s_con.Append("art_Uid=" + bll_users.GetUidByName(con));
                                 break;
                         }
                     }
                     string[] fitime ={"fitime"};
                     if (xytools.url_existNoData(fitime) && xytools.url_get("fitime") == "1")
                     {
                         string starttime_str = xytools.url_get("txt_start_time");
                         string endtime_str = xytools.url_get("txt_end_time");
                         DateTime starttime, endtime;
                         string timevalue = xytools.url_get("time_name");
                         // The column name in time_name must match an identifier pattern because
                         // it goes into the SQL unquoted. The dates get fixed times, 00:00:00 for
                         // the start and 23:59:59 for the end, so BETWEEN covers both full days.
                         // If any check fails, an alert is raised and the filter is left as is.
                         if (xytools.DataIsNoNull(starttime_str, endtime_str, timevalue)
                             && DateTime.TryParse(starttime_str + " 00:00:00", out starttime)
                             && DateTime.TryParse(endtime_str + " 23:59:59", out endtime)
                             && Regex.IsMatch(timevalue ?? "", @"^[A-Za-z_][A-Za-z0-9_]*$"))
                         {
                             s_con.Append(" and ");
                             s_con.Append(timevalue + " BETWEEN '" + starttime + "' AND '" + endtime + "' ");
                         }
                         else
                         {
                             xytools.web_alert("日期范围未输入");
                         }
                     }
                    #endregion
                 }
                //实例化strs
                bll_art = new MelnoLia.BLL.dorbefen_Article();
                this.model_siteinfo = new MelnoLia.CMS.SiteInfo().GetSiteInfo();
                if (this.model_siteinfo != null)
                {
                    // ConListEntry is converted to text and parsed, so a non-numeric setting
                    // throws here.
                    this.page_lineg = int.Parse(this.model_siteinfo.ConListEntry.ToString());
                }
                else { this.page_lineg = 10; }
                // For example, with page=2 and no search, the filter is " 1=1 " and GetListPage is
                // asked for the second page of page_lineg rows.
                DataSet ds = bll_art.GetListPage(this.page_lineg, _page, s_con.ToString(), ref zs, ref item_zs);
                // Unlike the pager base in Special.aspx.cs, this one stores the page name inside
                // benye_url itself. The query string comes from GetQueryRemovePage.
                benye_url = "article.aspx?"+ xyurl.GetQueryRemovePage(Request.QueryString);
                pagehtml = MelnoLia.Parse.ParseHTML.PageLabel(benye_url, _page, zs);
                R1.DataSource = ds;
                R1.DataBind();
                // The URL-encoded current address is kept so it can be passed along as one query
                // parameter.
                from_url = Server.UrlEncode(xyurl.GetCurrURL());
            }
        }
    }
}
