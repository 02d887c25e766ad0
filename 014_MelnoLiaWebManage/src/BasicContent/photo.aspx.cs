/*
 * Lists photo albums for the management screen one page at a time, building a SQL filter string
 * from the query string on the first load. Category, parent category, keyword field and date range
 * each append an "and ..." clause to a base " 1=1 ". That filter, the page size and the current
 * page go to the BLL paging call. The total it writes back by reference drives the pager HTML, the
 * returned DataSet is bound to the R1 repeater, and the current URL is encoded into from_url.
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
using System.Text;
using System.Text.RegularExpressions;
using MelnoLia.BLL;
using MelnoLia.Web.UI;
using MelnoLia.Config;
using MelnoLia.Model.CMS;
using MelnoLia.Parse;
using static MelnoLia.Parse.BodyInfo.Repeate;

namespace MelnoLia.Web.Manage.basiccontent
{
    /// <summary>
    /// 相册管理
    /// <remarks>
    /// 时间:2008-01-12 19:13:42
    /// </remarks>
    /// </summary>
    public class photo : ManagePagebasic
    {
        private dorbefen_PhotoClass bll_photoclass;
        private PelraVio.BLL.dorbefen_UsersInfo bll_users;
        MelnoLia.Data.Build.SiteInfo model_siteinfo;
        string benye_url = "";
        /// <summary>
        /// 当前页
        /// </summary>
        public int _page = 1;
        /// <summary>
        /// 记录数
        /// </summary>
        public int zs = 0, item_zs = 0;

        /// <summary>
        /// Rows per page, taken from the site settings, or 10 when no settings are returned.
        /// </summary>
        int page_lineg;
        public string pagehtml = "";

        public string from_url = string.Empty;

        protected Repeater R1;

        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks skip the filtering, paging and binding entirely.
            if (!IsPostBack)
            {
                #region 搜索条件DOME
                // The always-true " 1=1 " start lets every later condition be appended with "and"
                // whether or not an earlier filter exists; for example, cid=5 yields " 1=1 and
                // CustomClassId=5".
                StringBuilder tj_sb = new StringBuilder(" 1=1 ");
                #endregion

                string[] search = { "action" };
                string[] page = { "page" };
                string[] cid = { "cid" };

                if (xytools.url_existNoData(cid))
                {
                    // int.Parse keeps the id numeric and throws on any other value; the trailing
                    // space of the base string supplies the separator here.
                    tj_sb.Append("and CustomClassId=" + int.Parse(xytools.url_get("cid")));
                }
                if (xytools.url_existNoData(page))
                {
                    // A non-numeric page value throws; no lower bound is checked.
                    _page = int.Parse(xytools.url_get("page"));
                }

                #region search
                if (xytools.url_existNoData(search) && xytools.url_get("action") == "search")
                {
                    //搜索层
                    string[] top_id = { "hi_p_id" };
                    // A hi_p_id of 0 adds no clause; otherwise the clause is combined with any cid
                    // condition, e.g. cid=5 and hi_p_id=3 give " 1=1 and CustomClassId=5 and
                    // CustomClassId=3".
                    if (xytools.url_existNoData(top_id) && xytools.url_get("hi_p_id") != "0")
                    {
                        tj_sb.Append(" and ");
                        tj_sb.Append("CustomClassId=" + int.Parse(xytools.url_get("hi_p_id")));
                    }
                    //搜索内容
                    string title_user = Server.UrlDecode(xytools.url_get("txt_con"));
                    string key_word = Server.UrlDecode(xytools.url_get("sel_key"));
                    // The keyword is applied only when both the search text and the chosen field
                    // are present.
                    if (xytools.DataIsNoNull(title_user, key_word))
                    {
                        tj_sb.Append(" and ");
                        switch (key_word)
                        {
                            // The text searches double each single quote so that the value stays
                            // inside the quoted LIKE pattern, e.g. it's becomes '%it''s%'.
                            case "pc_title":
                                //标题
                                tj_sb.Append("pc_Title LIKE '%" + title_user.Replace("'", "''") + "%'");
                                break;
                            case "pc_con":
                                //内容
                                tj_sb.Append("pc_Con LIKE '%" + title_user.Replace("'", "''") + "%'");
                                break;
                            case "pc_uid":
                                // The users BLL is created only for this branch; the typed user
                                // name is turned into an id that is compared with pc_Uid.
                                bll_users = new PelraVio.BLL.dorbefen_UsersInfo();
                                //关联用户
                                tj_sb.Append("pc_Uid=" + bll_users.GetUidByName(title_user));
                                break;
                        }
                    }
                    //时间搜索
                    string[] fitime = { "fitime" };
                    if (xytools.url_existNoData(fitime) && xytools.url_get("fitime") == "1")
                    {
                        //精确到时间
                        string start_str = xytools.url_get("txt_start_time");
                        string end_str = xytools.url_get("txt_end_time");
                        DateTime start_time, end_time;
                        string timer = xytools.url_get("time_name");
                        // The start date gets 00:00:00 and the end date 23:59:59 so that both
                        // whole days are included; timer is spliced in as a column name, so it
                        // must consist only of word characters.
                        if (xytools.DataIsNoNull(start_str, end_str, timer)
                            && DateTime.TryParse(start_str + " 00:00:00", out start_time)
                            && DateTime.TryParse(end_str + " 23:59:59", out end_time)
                            && Regex.IsMatch(timer, @"^\w+$"))
                        {
                            tj_sb.Append(" and ");
                            tj_sb.Append(timer + " BETWEEN '" + start_time + "' AND '" + end_time + "' ");
                        }
                        else
                        {
                            // On missing or unparseable dates the alert is shown, but the list
                            // still loads without a date filter.
                            xytools.web_alert("日期范围未输入");
                        }
                    }
                }
                #endregion
                bll_photoclass = new dorbefen_PhotoClass();
                //每页几条
                model_siteinfo = MelnoLia.Config.SiteInfo.GetSiteInfo();
                if (model_siteinfo != null)
                {
                    // ConListEntry is converted through its string form, so a non-numeric setting
                    // throws here.
                    page_lineg = int.Parse(model_siteinfo.ConListEntry.ToString());
                }
                else
                {
                    page_lineg = 10;
                }

                // zs and item_zs are filled by reference by the paging call; only zs is passed to
                // the pager below.
                DataSet list = bll_photoclass.GetListPage(page_lineg, _page, tj_sb.ToString(), ref zs, ref item_zs);

                PageAttribute _PageAttribute = new PageAttribute();
                _PageAttribute.PagCur = _page.ToString();
                _PageAttribute.PageLinage = page_lineg.ToString();
                _PageAttribute.PageShowFL = "1";
                _PageAttribute.PageShowGo = "1";
                //=====================================================翻页隐藏值

                benye_url = xyurl.GetQueryRemovePage(Request.QueryString);
                // The current query string minus its page parameter is used, so every active
                // filter is kept in the pager links.
                _PageAttribute.PageUrl = "photo.aspx?" + benye_url;

                //=====================================================翻页隐藏值
                pagehtml = ParseHTML.PageLabel(_PageAttribute, zs);

                R1.DataSource = list;
                R1.DataBind();

                // URL-encoded so the whole current address can travel as a single query value.
                from_url = Server.UrlEncode(xyurl.GetCurrURL());
            }
        }
    }
}
