/*
 * Lists records a page at a time, filtered by values in the query string. It does this only on the
 * first, non-postback request. Page_Load builds a filter that starts as " 1=1 ", so each later
 * condition can be joined with "and". An optional spe_id fixes the special ID and looks up its
 * title through GetSpecialClass, and action=search adds a parent ID, a keyword on one chosen
 * column and a date range. The page size comes from the site settings, with 10 as the fallback,
 * and GetListPage fills the page and item totals by ref before the pager HTML and the repeater
 * binding are built from them.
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
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Parse;
using MelnoLia.Utility;
using MelnoLia.CMS;
using UsersCenter.BLL;

namespace MelnoLia.Web.Manage.BasicContent
{
    public class SpecialClass : System.Web.UI.Page
    {
        /// <summary>
        /// Repeater that receives the DataSet returned by GetListPage for the current page.
        /// </summary>
        protected Repeater R1;

        /// <summary>
        /// Page number, starting at 1; it stays 1 when the query string has no page value, and
        /// int.Parse throws on a non-numeric one.
        /// </summary>
        public int _page = 1;
        /// <summary>
        /// 总页码
        /// </summary>
        public int zs = 0;
        /// <summary>
        /// 总条数
        /// </summary>
        public int item_zs = 0;
        /// <summary>
        /// Pager markup from ParseHTML.PageLabel; it stays empty on postbacks because Page_Load
        /// skips all work then.
        /// </summary>
        public string pagehtml = "";
        /// <summary>
        /// URL-encoded address of the current request, set as the last step of Page_Load.
        /// </summary>
        public string from_url = string.Empty;
        /// <summary>
        /// Title of the special named by spe_id, set only when that query value is present.
        /// </summary>
        public string strSpecialName;
        public string strSpecialId;

        private MelnoLia.BLL.dorbefen_SpecialClass bll_speclass;
        private MelnoLia.BLL.dorbefen_Special bll_spe;
        private UsersCenter.BLL.dorbefen_UsersInfo bll_users;
        private MelnoLia.Model.CMS.SiteInfo model_siteinfo;
        /// <summary>
        /// 返回连接
        /// </summary>
        private string benye_url;
        /// <summary>
        /// 页面显示条数
        /// </summary>
        private int page_lineg;
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                // The always-true " 1=1 " base ends in a space, so each condition can be appended
                // as "and ..." whether or not another came first; with spe_id=5 and nothing else
                // the filter is " 1=1 and spec_SpecialID=5".
                StringBuilder strB = new StringBuilder(" 1=1 ");
                string[] url_query_action = { "action" };
                string[] url_query_page = { "page" };
                string[] url_query_sp_id = { "spe_id" };
                if (xytools.url_existNoData(url_query_sp_id))
                {
                    this.strSpecialId = xytools.url_get("spe_id");
                    // The spe_id value is parsed here and again on the next line, so a non-numeric
                    // value throws before any list is built.
                    this.strSpecialName = GetSpecialClass(int.Parse(xytools.url_get("spe_id")));
                    strB.Append("and spec_SpecialID=" + int.Parse(xytools.url_get("spe_id")));
                }
                if (xytools.url_existNoData(url_query_page))
                {
                    _page = int.Parse(xytools.url_get("page"));
                }

                if (xytools.url_existNoData(url_query_action) && xytools.url_get("action") == "search")
                {
                    string[] url_q_p_id = { "hi_p_id" };
                    // A parent ID of "0" means no restriction, so only other values add a
                    // condition.
                    if (xytools.url_existNoData(url_q_p_id) && xytools.url_get("hi_p_id") != "0")//栏目条件
                    {
                        strB.Append(" and ");
                        strB.Append("spec_SpecialID=" + int.Parse(xytools.url_get("hi_p_id")));
                    }

                    string hk_con = Server.UrlDecode(xytools.url_get("txt_con"));
                    string hk_key = Server.UrlDecode(xytools.url_get("sel_key"));
                    // Both the search text and the column key must be given, and the key picks one
                    // of three columns.
                    if (xytools.DataIsNoNull(hk_con, hk_key))
                    {
                        strB.Append(" and ");
                        switch (hk_key)
                        {
                            case "spec_Name":
                                // Single quotes are doubled before the text is placed inside the
                                // LIKE pattern, so it's becomes '%it''s%'.
                                strB.Append("spec_Name LIKE '%" + (hk_con ?? "").Replace("'", "''") + "%'");
                                break;
                            case "spe_Reading":
                                strB.Append("spe_Reading LIKE '%" + (hk_con ?? "").Replace("'", "''") + "%'");
                                break;
                            case "spe_Uid":
                                bll_users = new UsersCenter.BLL.dorbefen_UsersInfo();
                                // The user name is first mapped to a uid through GetUidByName, and
                                // that result is appended unquoted.
                                strB.Append("spe_Uid=" + bll_users.GetUidByName(hk_con));
                                break;
                            default: break;
                        }
                    }
                    string[] url_q_fitime = { "fitime" };

                    // The range applies only with fitime=1, and then the start date, the end date
                    // and the column name are all needed.
                    if (xytools.url_existNoData(url_q_fitime) && xytools.url_get("fitime") == "1")//时间范围
                    {
                        string datetime_start_str = xytools.url_get("txt_start_time");
                        string datetime_end_str = xytools.url_get("txt_end_time");
                        DateTime datetime_start, datetime_end;

                        string timename = xytools.url_get("time_name");
                        // Each date gets a time added, so the range runs from the start of the
                        // first day to the last second of the last day; the column name must be
                        // only letters, digits or underscores, or else the alert fires and no date
                        // condition is added.
                        if (xytools.DataIsNoNull(datetime_start_str, datetime_end_str, timename)
                            && DateTime.TryParse(datetime_start_str + " 00:00:00", out datetime_start)
                            && DateTime.TryParse(datetime_end_str + " 23:59:59", out datetime_end)
                            && Regex.IsMatch(timename ?? "", "^[A-Za-z0-9_]+$"))
                        {
                            strB.Append(" and ");
                            // The two DateTime values become text in the current culture's default
                            // format inside the quotes.
                            strB.Append(timename + " BETWEEN '" + datetime_start + "' AND '" + datetime_end + "' ");
                        }
                        else
                        {
                            xytools.web_alert("日期范围未输入");
                        }
                    }

                }

                bll_speclass = new MelnoLia.BLL.dorbefen_SpecialClass();

                model_siteinfo = new MelnoLia.CMS.SiteInfo().GetSiteInfo();
                if (model_siteinfo != null)
                {
                    // ConListEntry from the site settings gives the rows per page; 10 is used when
                    // GetSiteInfo returns null.
                    page_lineg = int.Parse(model_siteinfo.ConListEntry.ToString());
                }
                else
                {
                    page_lineg = 10;
                }
                // zs (total pages) and item_zs (total items) are filled by ref here, and the pager
                // below uses zs.
                DataSet ds = bll_speclass.GetListPage(page_lineg, _page, strB.ToString(), ref zs, ref item_zs);
                // The query string without its page value is the base URL, so PageLabel can append
                // each page number to it.
                benye_url = xyurl.GetQueryRemovePage(Request.QueryString);
                pagehtml = ParseHTML.PageLabel("SpecialClass.aspx?" + benye_url, _page, zs);
                this.R1.DataSource = ds;
                this.R1.DataBind();
                this.from_url = Server.UrlEncode(xyurl.GetCurrURL());
            }
        }

        /// <summary>
        /// Loads the special with the given id and returns its spe_Title; a null model from
        /// GetModel throws a NullReferenceException.
        /// </summary>
        protected string GetSpecialClass(int spe_id)
        {
            bll_spe = new MelnoLia.BLL.dorbefen_Special();
            MelnoLia.Model.dorbefen_Special model = bll_spe.GetModel(spe_id);
            return model.spe_Title;
        }
    }
}
