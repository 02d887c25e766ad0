/*
 * On the first request only, builds a SQL WHERE fragment from query-string filters and fetches one
 * page of software records through dorbefen_Soft.GetListPage. The filters are class id, a search
 * term on a chosen field, the uploader's user name and a date range. The records are bound to
 * repeater R1, and pager HTML is rendered into pagehtml. GetListPage fills zs and item_zs by
 * reference, and PageLabel then uses zs with the current page and page size. The page size comes
 * from the site settings, or is 10 when none exist.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Text;
using static MelnoLia.Parse.BodyInfo.Repeate;
using System.Web.UI.WebControls.WebParts;

namespace MelnoLia.Web.Manage.basiccontent
{
    public class soft : MelnoLia.Web.UI.ManagePagebasic
    {
        /// <summary>
        /// 软件
        /// </summary>
        private MelnoLia.BLL.dorbefen_Soft bll_soft;
        /// <summary>
        /// 用户
        /// </summary>
        private PelraVio.BLL.dorbefen_UsersInfo bll_users;
        /// <summary>
        /// 当前页面
        /// </summary>
        public int _page = 1;
        /// <summary>
        /// 总条数
        /// </summary>
        public int zs = 0;
        /// <summary>
        /// 页面数
        /// </summary>
        public int item_zs = 0;
        /// <summary>
        /// 全站设置
        /// </summary>
        private Data.Build.SiteInfo model_siteinfo;
        /// <summary>
        ///  本页返回的url地址
        /// </summary>
        private string benye_url;
        /// <summary>
        /// 每页显示条数
        /// </summary>
        private int page_lineg;

        /// <summary>
        /// 分页
        /// </summary>
        public string pagehtml = "";
        /// <summary>
        /// 来源URL
        /// </summary>
        public string from_url = string.Empty;
        protected System.Web.UI.WebControls.Repeater R1;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The " 1=1 " seed lets every later clause begin with "and" no matter which
                // filters apply. Its trailing space matters, because the cid clause adds "and"
                // with no space before it: cid=3 gives " 1=1 and CustomClassId=3".
                StringBuilder strwhere = new StringBuilder(" 1=1 ");
                int cid;
                if (Utility.xytools.url_existNoData("cid") && int.TryParse(Utility.xytools.url_get("cid"), out cid))
                {
                    strwhere.Append("and CustomClassId=" + cid);
                }
                if (Utility.xytools.url_existNoData("page"))
                {
                    // With no page parameter, _page keeps its default of 1.
                    this._page = int.Parse(Utility.xytools.url_get("page"));
                }
                #region 搜索
                //如果是搜索
                if (Utility.xytools.url_existNoData("action") && Utility.xytools.url_get("action") == "search")
                {
                    if (Utility.xytools.url_existNoData("hi_p_id") && Utility.xytools.url_get("hi_p_id") != "0")
                    {
                        strwhere.Append(" and ");
                        // This can add a second CustomClassId condition next to cid, so a row must
                        // match both.
                        strwhere.Append("CustomClassId=" + int.Parse(Utility.xytools.url_get("hi_p_id")));
                    }
                    string txt_con = Server.UrlDecode(Utility.xytools.url_get("txt_con"));
                    string sel_key = Server.UrlDecode(Utility.xytools.url_get("sel_key"));
                    // The search clause is added only when both the text and the field selector
                    // are present.
                    if (Utility.xytools.DataIsNoNull(txt_con,sel_key) )
                    {
                        strwhere.Append(" and ");
                        switch (sel_key)
                        {
                            case "s_con":
                                {
                                    // Each single quote is doubled so the text stays inside the
                                    // LIKE literal: O'Neil becomes O''Neil.
                                    strwhere.Append("s_con LIKE '%" + txt_con.Replace("'", "''") + "%'");
                                    break;
                                }
                            case "s_name":
                                {
                                    strwhere.Append("s_Title LIKE '%" + txt_con.Replace("'", "''") + "%'");
                                    break;
                                }
                            case "s_uid":
                                {
                                    bll_users = new PelraVio.BLL.dorbefen_UsersInfo();
                                    // The uid returned for the typed user name is added to the
                                    // clause unquoted.
                                    strwhere.Append("s_Uid=" + bll_users.GetUidByName(txt_con));
                                    break;
                                }


                        }
                    }
                    //按日间查询   时间范围
                    if (Utility.xytools.url_existNoData("fitime") && Utility.xytools.url_get("fitime") == "1")
                    {
                        string startTime_str = Utility.xytools.url_get("txt_start_time");
                        string endTime_str = Utility.xytools.url_get("txt_end_time");
                        DateTime startTime, endTime;
                        string time_name = Utility.xytools.url_get("time_name");
                        // The start date gets " 00:00:00" and the end date " 23:59:59", so the
                        // range includes both whole days. time_name is used as a column name and
                        // must consist only of word characters. If any part is missing or fails to
                        // parse, the user sees an alert and no date filter is added.
                        if (Utility.xytools.DataIsNoNull(startTime_str, endTime_str, time_name)
                            && DateTime.TryParse(startTime_str + " 00:00:00", out startTime)
                            && DateTime.TryParse(endTime_str + " 23:59:59", out endTime)
                            && System.Text.RegularExpressions.Regex.IsMatch(time_name, @"^\w+$"))
                        {
                            strwhere.Append(" and "); 
                            // Each DateTime is written with its default ToString into a quoted
                            // literal.
                            strwhere.Append(time_name + " BETWEEN '" + startTime + "' AND '" + endTime + "' ");
                        }
                        else
                        {
                            Utility.xytools.web_alert("日期范围未输入");
                        }
                    }
                }
                #endregion
                bll_soft = new MelnoLia.BLL.dorbefen_Soft();
                model_siteinfo = MelnoLia.Config.SiteInfo.GetSiteInfo();
                if (model_siteinfo != null)
                {
                    // ConListEntry is converted to text and then parsed, so the setting must hold
                    // a whole number.
                    page_lineg = int.Parse(model_siteinfo.ConListEntry.ToString());
                }
                else
                {
                    page_lineg = 10;
                }
                // The DataSet holds only the requested page. zs receives the total row count and
                // item_zs the page count.
                DataSet ds_CusDir = bll_soft.GetListPage(page_lineg,
                                                            _page,
                                                            strwhere.ToString(),
                                                            ref zs,
                                                            ref item_zs);
                MelnoLia.Parse.BodyInfo.Repeate.PageAttribute mozilla = new MelnoLia.Parse.BodyInfo.Repeate.PageAttribute();
                mozilla.PagCur = _page.ToString(); //当前页数
                mozilla.PageLinage = page_lineg.ToString();//每页显示条数
                mozilla.PageShowFL = "1";//是否显示首页 0是不显示1是显示
                mozilla.PageShowGo = "1";//是否显示”转到“转输入框 0不显示
                //分页传值
                this.benye_url = MelnoLia.Utility.xyurl.GetQueryRemovePage(Request.QueryString);
                // Pager links point back to soft.aspx with a query string built from the current
                // one, so the filters carry across pages.
                mozilla.PageUrl = "soft.aspx?" + this.benye_url;
                //生成分页HTML代码
                this.pagehtml = MelnoLia.Parse.ParseHTML.PageLabel(mozilla, zs);
                R1.DataSource = ds_CusDir;
                R1.DataBind();
                // The current URL is URL-encoded so the markup can pass it as a return address in
                // links.
                this.from_url = Server.UrlEncode(Utility.xyurl.GetCurrURL());

            }
        }
    }
}
