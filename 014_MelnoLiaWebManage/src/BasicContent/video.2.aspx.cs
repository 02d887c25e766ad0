/*
 * Lists videos page by page for the admin, with optional filters. On the first load only,
 * Page_Load builds a SQL WHERE fragment seeded with " 1=1 " so every filter can be appended with
 * "and". Filters come from cid, and under action=search from hi_p_id, a text search chosen by
 * sel_key, and a date range on a column named by time_name. The page size comes from the site
 * settings, and GetListPage returns the rows plus count values through out parameters. Those
 * results feed the repeater, the pager HTML and an encoded return URL.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Web.UI;
using MelnoLia.BLL;
using MelnoLia.Utility;
using MelnoLia.Parse;
using MelnoLia.CMS;

namespace MelnoLia.Web.Manage.basiccontent
{
    public partial class video : ManagePagebasic
    {
        #region 变量
        protected Repeater R1;
        dorbefen_Video bll_video;
        UsersCenter.BLL.dorbefen_UsersInfo bll_users;
        MelnoLia.Model.CMS.SiteInfo model_siteinfo;

        public int _page = 1;
        /// <summary>
        /// GetListPage fills both of these through out parameters; zs is handed to
        /// ParseHTML.PageLabel with the current page.
        /// </summary>
        public int zs = 0;
        public int item_zs = 0;
        public string pagehtml = "";
        string benye_url = "";
        public string from_url = string.Empty;
        /// <summary>
        /// Rows per page; it is 0 until Page_Load sets it from the site settings or to 10.
        /// </summary>
        int page_lineg = 0; 
        #endregion

        #region 页面加载
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                StringBuilder strWhere = new StringBuilder(" 1=1 ");

                #region url参数
                string[] keys = new string[] { "action" };
                string[] keys2 = new string[] { "page" };
                string[] keys3 = new string[] { "cid" };

                if (xytools.url_existNoData(keys3))
                {
                    // The seed ends with a space, so "and" needs none in front of it. StringToInt
                    // with default 0 turns a non-numeric cid into CustomClassId=0.
                    strWhere.Append("and CustomClassId=" + xytools.StringToInt(xytools.url_get("cid"), 0));
                }
                if (xytools.url_existNoData(keys2))
                {
                    // Unlike cid, a non-numeric page value makes int.Parse throw.
                    _page = int.Parse(xytools.url_get("page"));
                }
               
                if (xytools.url_existNoData(keys) && (xytools.url_get("action") == "search"))
                {
                    string[] hi_p_id = new string[] { "hi_p_id" };
                    // A hi_p_id of "0" means no class filter; if cid is also given, both
                    // CustomClassId conditions are joined with AND.
                    if (xytools.url_existNoData(hi_p_id) && (xytools.url_get("hi_p_id") != "0"))
                    {
                        strWhere.Append(" and ");
                        strWhere.Append("CustomClassId=" + int.Parse(xytools.url_get("hi_p_id")));
                    }
                    
                    string txt_con = base.Server.UrlDecode(xytools.url_get("txt_con"));
                    string sel_key = base.Server.UrlDecode(xytools.url_get("sel_key"));
                    if (xytools.DataIsNoNull(txt_con, sel_key))
                    {
                        strWhere.Append(" and ");
                        switch (sel_key)
                        {
                            case "v_Title":
                                // Single quotes are doubled so the term stays inside the LIKE
                                // literal, e.g. it's becomes '%it''s%'.
                                strWhere.Append("v_Title LIKE '%" + txt_con.Replace("'", "''") + "%'");
                                break;
                            case "v_Con":
                                strWhere.Append("v_Con LIKE '%" + txt_con.Replace("'", "''") + "%'");
                                break;
                            case "v_Uid":
                                bll_users = new UsersCenter.BLL.dorbefen_UsersInfo();
                                // The typed user name is turned into a numeric id by the users
                                // business layer, and that id is compared with v_Uid.
                                strWhere.Append("v_Uid=" + bll_users.GetUidByName(txt_con));
                                break;
                        }
                    }
                    string[] fitime = new string[] { "fitime" };

                    if (xytools.url_existNoData(fitime) && (xytools.url_get("fitime") == "1"))
                    {
                        string startTime_str = xytools.url_get("txt_start_time");
                        string endTime_str = xytools.url_get("txt_end_time");
                        DateTime startTime, endTime;
                        // Non-word characters are removed from the column name, e.g. "v_Add Time"
                        // becomes "v_AddTime".
                        string timeName = Regex.Replace(xytools.url_get("time_name") ?? "", @"[^\w]", "");

                        // The start is pinned to 00:00:00 and the end to 23:59:59, so the whole
                        // end day falls inside the range; if either date fails to parse, no range
                        // is added.
                        if (xytools.DataIsNoNull(startTime_str, endTime_str, timeName)
                            && DateTime.TryParse(startTime_str + " 00:00:00", out startTime)
                            && DateTime.TryParse(endTime_str + " 23:59:59", out endTime))
                        {
                            strWhere.Append(" and ");
                            // The DateTime values are turned into text with the server's current
                            // culture when they are concatenated.
                            strWhere.Append(timeName + " BETWEEN '" + startTime + "' AND '" + endTime + "' ");
                        }
                        else
                        {
                            xytools.web_alert("日期范围未输入");
                        }
                    }
                }
                #endregion

                bll_video = new dorbefen_Video();

                model_siteinfo = new SiteInfo().GetSiteInfo();

                if (model_siteinfo != null)
                {
                    // Rows per page come from the ConListEntry site setting; a non-numeric setting
                    // makes int.Parse throw.
                    page_lineg = int.Parse(model_siteinfo.ConListEntry.ToString());
                }
                else
                {
                    page_lineg = 10;
                }
                DataSet ds = bll_video.GetListPage(page_lineg, _page, strWhere.ToString(), out zs, out item_zs);

                // Each pager link is built from the query string returned by
                // xyurl.GetQueryRemovePage, so the search parameters carry over to other pages.
                benye_url = xyurl.GetQueryRemovePage(this.Request.QueryString);
                pagehtml = ParseHTML.PageLabel("video.aspx?" + benye_url, _page, zs);
                R1.DataSource = ds;
                R1.DataBind();

                // Encoded current URL for use as a query value, matching the from parameter that
                // edit pages such as SpecialClass_Edit decode.
                from_url = Server.UrlEncode(xyurl.GetCurrURL());
            }
           
        }
        #endregion
    }
}
