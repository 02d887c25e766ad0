/*
 * Lists single pages for the admin on the first request. It builds a SQL filter from query-string
 * values, fetches one page of results and binds them to the R1 repeater. The filter starts as "
 * 1=1 " so every later condition can be appended with "and". cid narrows by class, and
 * action=search adds optional class, keyword and date-range conditions. Page size comes from site
 * settings, and the pager links reuse the current query string without its page value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.BLL;
using MelnoLia.Utility;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;
using MelnoLia.CMS;
using MelnoLia.Model.CMS;

namespace MelnoLia.Web.Manage.basiccontent
{
    public partial class SinglePage : MelnoLia.Web.UI.ManagePagebasic
    {

        private MelnoLia.Model.CMS.SiteInfo model_siteinfo = null;
        dorbefen_SinglePage bll_singlepage = new dorbefen_SinglePage();
        /// <summary>
        /// _page defaults to 1. zs and item_zs are filled by GetListPage as out values.
        /// </summary>
        public int _page = 1;
        public int zs = 0; //总记录 
        private string benye_url;
        public int item_zs = 0; //显示页数
        private int page_lineg;
        public string pagehtml = "";

        public string from_url = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {

                StringBuilder strWhere = new StringBuilder(" 1=1 ");

                string[] pag_k = { "action" };
                string[] page_url = { "page" };
                string[] pcid = { "cid" };

                int cid;
                if (xytools.url_existNoData(pcid) && int.TryParse(xytools.url_get("cid"), out cid))
                {
                    // The seed ends with a space, so "and" can follow directly. cid applies only
                    // when it parses as an integer.
                    strWhere.Append("and CustomClassId=" + cid);
                }



                if (xytools.url_existNoData(page_url))
                {
                    // page is parsed with int.Parse, so a non-numeric value throws here.
                    _page = int.Parse(xytools.url_get("page"));
                }


                if (xytools.url_existNoData(pag_k) && xytools.url_get("action") == "search")
                {
                    string[] url_par = { "hi_p_id" };
                    string txt_con; //搜索关健字
                    string sel_key; //搜索字段名

                    //字段栏目获取并处理
                    if (xytools.url_existNoData(url_par) && xytools.url_get("hi_p_id") != "0")
                    {
                        strWhere.Append(" and ");
                        strWhere.Append("CustomClassId=" + int.Parse(xytools.url_get("hi_p_id")));
                    }

                    txt_con = Server.UrlDecode(xytools.url_get("txt_con"));
                    sel_key = Server.UrlDecode(xytools.url_get("sel_key"));
                    if (xytools.DataIsNoNull(txt_con, sel_key))
                    {
                        // Single quotes are doubled so the keyword stays inside the quoted LIKE
                        // literal; for example, O'Neil becomes O''Neil.
                        string safe_con = txt_con.Replace("'", "''");

                        strWhere.Append(" and ");
                        // sel_key picks the column: sp_title searches titles, sp_con the body
                        // text.
                        switch (sel_key)
                        {
                            case "sp_title": strWhere.Append("sp_Title LIKE '%" + safe_con + "%'"); break;
                            case "sp_con": strWhere.Append("sp_Con LIKE '%" + safe_con + "%'"); break;
                        }
                    }

                    //日期范围
                    string[] fitime = { "fitime" };
                    if (xytools.url_existNoData(fitime) && xytools.url_get("fitime") == "1")
                    {
                        string s_time_str = xytools.url_get("txt_start_time");
                        string e_time_str = xytools.url_get("txt_end_time");
                        DateTime s_time, e_time;
                        string sel_time_k = xytools.url_get("time_name");

                        // The start date gets 00:00:00 and the end date 23:59:59, so the range
                        // covers both whole days.
                        if (xytools.DataIsNoNull(s_time_str, e_time_str, sel_time_k)
                            && DateTime.TryParse(s_time_str + " 00:00:00", out s_time)
                            && DateTime.TryParse(e_time_str + " 23:59:59", out e_time))
                        {
                            // The column name goes into the SQL unquoted, so it must be only word
                            // characters or dots; otherwise the date condition is skipped.
                            if (Regex.IsMatch(sel_time_k, @"^[\w.]+$"))
                            {
                                strWhere.Append(" and ");
                                strWhere.Append(sel_time_k + " BETWEEN '" + s_time + "' AND '" + e_time + "' ");
                            }
                        }
                        else
                        {
                            // This alert also fires when either date fails to parse, not only when
                            // a value is missing.
                            xytools.web_alert("日期范围未输入");
                        }
                    }

                }

                model_siteinfo = new MelnoLia.CMS.SiteInfo().GetSiteInfo();
                if (model_siteinfo != null)
                {
                    // ConListEntry sets the rows per page. Without site info, 10 rows are shown.
                    page_lineg = int.Parse(model_siteinfo.ConListEntry.ToString());
                }
                else
                {
                    page_lineg = 10;
                }

                // GetListPage returns the rows for _page and fills zs and item_zs through its out
                // parameters.
                DataSet ds = bll_singlepage.GetListPage(page_lineg, _page, strWhere.ToString(), out zs, out item_zs);




                //分页标签
                this.benye_url = xyurl.GetQueryRemovePage(Request.QueryString); //去掉分页参数url集合 
                // Pager links are built from the page URL plus the query string without page, so
                // the filters survive paging.
                this.pagehtml = MelnoLia.Parse.ParseHTML.PageLabel("singlepage.aspx?" + benye_url, _page, zs);



                this.R1.DataSource = ds; //数据源传给repearder
                this.R1.DataBind();

                //返回地址 
                this.from_url = Server.UrlEncode(xyurl.GetCurrURL());
            }
        }





    }
}
