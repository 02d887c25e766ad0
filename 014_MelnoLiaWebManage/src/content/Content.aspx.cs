/*
 * Lists content types in a management page. On the first, non-postback request it reads
 * query-string values into a text condition: a column id, a page number, and, when action=search,
 * a title, body or user match and a date range. It then sets the page size from site settings,
 * loads the full content-type list into repeater R1, and builds pager HTML. It also stores the
 * current URL for a return link.
 */
using System;
using System.Data;
using System.Text;
using MelnoLia.Utility;
using MelnoLia.Parse;
using MelnoLia.Model.CMS;
using MelnoLia.Config;
using MelnoLia.CMS.Sys;
using MelnoLia.Model;
using static MelnoLia.Parse.BodyInfo.Repeate;
using MelnoLia.CMS.Content;
using MelnoLia.CMS.Build;

namespace MelnoLia.Web.Manage.Content
{
    public partial class ContentType : MelnoLia.Web.UI.ManagePagebasic
    {
        private BLL.dorbefen_ContentType bll_content;//内容类型操作类接口
        private PelraVio.BLL.dorbefen_UsersInfo bll_users;//用户操作类接口

        private Data.Build.SiteInfo model_siteinfo;//获取站点基本信息

        //分页
        public int _page = 1;//当前页为1
        /// <summary>
        /// Passed to ParseHTML.PageLabel as the record total when the pager HTML is built.
        /// </summary>
        public int zs = 0;//总记录数       
        private string benye_url;//本页链接
        private int page_lineg; //每页显示数量
        public int item_zs = 0;//显示页码数 
        public string pagehtml = "";

        public string from_url = string.Empty;


        protected void Page_Load(object sender, EventArgs e)
        {
            // All work runs on the first request only, so on a postback pagehtml and from_url keep
            // their empty defaults and R1 is not rebound.
            if (!IsPostBack)
            {
                // Starting with " 1=1 " lets every later clause be added with a leading "and"
                // without checking whether it is the first one.
                StringBuilder strWhere = new StringBuilder(" 1=1 ");
                //如果是栏目页
                if (xytools.url_existNoData(new string[] { "cid" }))
                {
                    strWhere.Append("and CustomClassId=" + xytools.url_get("cid"));
                }
                #region 访问页码
                if (xytools.url_existNoData(new string[] { "page" }))
                {
                    // int.Parse throws a FormatException if the page value is not numeric.
                    _page = int.Parse(xytools.url_get("page"));//获取请求当前页                   
                }
                #endregion

                #region 搜索功能
                if (xytools.url_existNoData(new string[] { "action" }) && xytools.url_get("action") == "search")
                {
                    //获取所属栏目
                    if (xytools.url_existNoData(new string[] { "hi_p_id" }) && xytools.url_get("hi_p_id") != "0")
                    {
                        strWhere.Append(" and ");
                        strWhere.Append("CustomClassId=" + int.Parse(xytools.url_get("hi_p_id")));
                    }
                    //查询内容
                    string txt_con = Server.UrlDecode(xytools.url_get("txt_con"));
                    string sel_key = Server.UrlDecode(xytools.url_get("sel_key"));
                    // The text clause is added only when both the search text and the field key
                    // are present.
                    if (xytools.DataIsNoNull(new object[] { txt_con, sel_key }))
                    {
                        strWhere.Append(" and ");
                        switch (sel_key)
                        {
                            case "art_title":
                                strWhere.Append("art_title LIKE '%" + txt_con + "%'");
                                break;
                            case "art_con":
                                strWhere.Append("art_con LIKE '%" + txt_con + "%'");
                                break;
                            case "art_uid":
                                {
                                    bll_users = new PelraVio.BLL.dorbefen_UsersInfo();
                                    // The user name typed in the search box is turned into a user
                                    // id, so the clause compares ids rather than names.
                                    strWhere.Append("art_Uid=" + bll_users.GetUidByName(txt_con));
                                    break;
                                }

                        }
                    }
                    //判断起止时间
                    if (xytools.url_existNoData(new string[] { "fitime" }) && xytools.url_get("fitime") == "1")
                    {

                        string StartTime_str = xytools.url_get("txt_start_time");
                        string endTime_str = xytools.url_get("txt_end_time");
                        DateTime StartTime, endTime;
                        string timeName = xytools.url_get("time_name");
                        // Padding the dates to 00:00:00 and 23:59:59 makes the range cover whole
                        // days, so the same day given as start and end matches that entire day.
                        if (xytools.DataIsNoNull(new object[] { StartTime_str, endTime_str, timeName }) && DateTime.TryParse(StartTime_str + " 00:00:00", out StartTime) && DateTime.TryParse(endTime_str + " 23:59:59", out endTime))
                        {
                            strWhere.Append(" and ");
                            // timeName is taken from the query string as the column name. Both
                            // DateTime values go into the quotes through their default ToString
                            // formatting.
                            strWhere.Append(timeName + " BETWEEN '" + StartTime + "' AND '" + endTime + "' ");
                        }
                        else
                        {
                            // Shown when any of the three time fields is missing or either date
                            // fails to parse. No time clause is added then.
                            MelnoLia.Utility.xytools.web_alert("日期范围未输入");
                        }
                    }
                }
                #endregion

                #region 初始化数据
                bll_content = new BLL.dorbefen_ContentType();
                model_siteinfo = Config.SiteInfo.GetSiteInfo();
                if (model_siteinfo != null)
                {
                    // ConListEntry goes through ToString and int.Parse, so a non-numeric setting
                    // throws here.
                    page_lineg = int.Parse(model_siteinfo.ConListEntry.ToString());
                }
                else
                {
                    page_lineg = 10;                     //如果没有参数设置为10
                }
                #endregion
                #region 页面内容
                DataSet ds = bll_content.GetAllList();
                PageAttribute pageAttribute = new PageAttribute();
                pageAttribute.PagCur = (_page).ToString();//当前选择页面
                pageAttribute.PageLinage = page_lineg.ToString();//每页显示条数
                pageAttribute.PageShowFL = "1";//是否首尾显示
                pageAttribute.PageShowGo = "1";//是否页面跳转
                // The page parameter is removed from the current query string, so the pager can
                // add its own page number to this base link.
                benye_url = "content.aspx?" + xyurl.GetQueryRemovePage(Request.QueryString);
                pageAttribute.PageUrl = benye_url;//页面本身地址
                pagehtml = ParseHTML.PageLabel(pageAttribute, zs);
                R1.DataSource = ds;
                R1.DataBind();
                #endregion


                //返回按钮地址
                from_url = Server.UrlEncode(MelnoLia.Utility.xyurl.GetCurrURL());
            }
        }
    }
}
