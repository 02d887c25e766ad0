/*
 * Lists videos for the admin area, building a SQL WHERE clause from the query string on the first,
 * non-postback request only. Filters are a category id (cid), a parent class id, a keyword on
 * title, content or uploader, and an optional date range on a named column; all are ANDed
 * together. The clause goes to GetListPage along with the page size and current page, and that
 * call fills the total counts by reference. Those totals drive the pager HTML, the rows are bound
 * to repeater R1, and the encoded current URL is stored for return links.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.BLL;
using MelnoLia.Model;
using System.Text;
using MelnoLia.Utility;
using PelraVio.Model;
using PelraVio.BLL;
using MelnoLia.Config;
using MelnoLia.Parse;
using static MelnoLia.Parse.BodyInfo.Repeate;

namespace MelnoLia.Web.Manage.basiccontent
{
    public partial class video : MelnoLia.Web.UI.ManagePagebasic
    {
        private MelnoLia.BLL.dorbefen_Video bll_video;
        private PelraVio.BLL.dorbefen_UsersInfo bll_users;
        private MelnoLia.Data.Build.SiteInfo model_siteinfo;
        private string benye_url;
        private int page_lineg;        //每页数量
        protected System.Web.UI.WebControls.Repeater R1;
        /// <summary>
        /// Defaults to 1 when the query string has no page value.
        /// </summary>
        public int _page = 1;         //获取或返回的页数
        public int zs = 0;            //总数
        public int item_zs = 0;       //单项总数
        public string pagehtml = "";  //页码输出
        public string from_url = String.Empty;    //url

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Starting with "1=1" lets each filter simply append an "and" condition, whether
                // or not any filter came before it.
                StringBuilder Where = new StringBuilder(" 1=1 ");

                #region 编辑sql语句

                //首次进入页面
                String[] upload_param = new String[] { "action" };
                String[] upload_Page = new String[] { "page" };
                String[] upload_params = new String[] { "cid" };
                if (xytools.url_existNoData(upload_params))
                {
                    int cid;
                    // A non-numeric cid leaves cid at 0, so the filter becomes CustomClassId=0.
                    int.TryParse(xytools.url_get("cid"), out cid);
                    Where.Append("and CustomClassId=" + cid);
                }
                if (xytools.url_existNoData(upload_Page))
                {
                    // int.Parse throws if the page value is not numeric.
                    _page = int.Parse(xytools.url_get("page"));
                }
                if (xytools.url_existNoData(upload_param) && xytools.url_get("action") == "search")
                {
                    #region 检索操作
                    //根据父级检索
                    String[] parent_id = new String[] { "hi_p_id" };
                    // "0" means no parent filter; when both cid and hi_p_id are given, both
                    // conditions apply.
                    if (xytools.url_existNoData(parent_id) && xytools.url_get("hi_p_id") != "0")
                    {
                        Where.Append(" and "); Where.Append("CustomClassId=" + int.Parse(xytools.url_get("hi_p_id")));
                    }

                    //根据关键词检索
                    String key = Server.UrlDecode(xytools.url_get("txt_con"));            //搜索内容
                    String key_val = Server.UrlDecode(xytools.url_get("sel_key"));        //搜索分类
                    if (xytools.DataIsNoNull(key, key_val))
                    {
                        Where.Append(" and ");
                        switch (key_val)
                        {
                            // Single quotes are doubled so the keyword stays inside the SQL
                            // literal, e.g. it's becomes it''s.
                            case "v_Title": Where.Append("v_Title LIKE '%" + key.Replace("'", "''") + "%'"); break;
                            case "v_Con": Where.Append("v_Con LIKE '%" + key.Replace("'", "''") + "%'"); break;
                            case "v_Uid":       //ID前提得先找到用户ID
                                bll_users = new PelraVio.BLL.dorbefen_UsersInfo();
                                // Uploader search finds the user id by name first and then filters
                                // on that id.
                                Where.Append("v_Uid=" + bll_users.GetUidByName(key));
                                break; //以上根据关键词搜索
                        }
                    }
                    //根基时间检索
                    String[] time_param = new String[] { "fitime" };             //是否启用时间参数
                    // The date filter applies only when fitime is "1".
                    if (xytools.url_existNoData(time_param) && xytools.url_get("fitime") == "1")
                    {
                        string time_start_str = xytools.url_get("txt_start_time");
                        string time_end_str = xytools.url_get("txt_end_time");
                        DateTime time_start, time_end;
                        var time_name = xytools.url_get("time_name");
                        // The start date gets 00:00:00 and the end date 23:59:59, so both whole
                        // days are included in the range.
                        if (xytools.DataIsNoNull(time_start_str, time_end_str, time_name)
                            && DateTime.TryParse(time_start_str + " 00:00:00", out time_start)
                            && DateTime.TryParse(time_end_str + " 23:59:59", out time_end))
                        {
                            // The column name must look like a plain identifier (a letter or
                            // underscore, then letters, digits or underscores); any other name
                            // drops the date filter without a message.
                            if (System.Text.RegularExpressions.Regex.IsMatch(time_name ?? "", "^[A-Za-z_][A-Za-z0-9_]*$"))
                            {
                                Where.Append(" and "); Where.Append(time_name + " BETWEEN '" + time_start + "' AND '" + time_end + "' ");
                            }
                        }
                        else
                        {
                            // Shown when a date field or the column name is missing, or when
                            // either date can't be parsed.
                            xytools.web_alert("日期范围未输入");
                        }
                    }

                    #endregion

                }
                #endregion

                #region 读取数据
                //SQL读取数据
                bll_video = new MelnoLia.BLL.dorbefen_Video();
                model_siteinfo = MelnoLia.Config.SiteInfo.GetSiteInfo();
                // The page size comes from the site settings, or 10 when no settings object is
                // returned.
                page_lineg = model_siteinfo != null ? int.Parse(model_siteinfo.ConListEntry.ToString()) : 10;
                // zs receives the total count used by the pager; item_zs is filled by the same
                // call.
                var homeinfo = bll_video.GetListPage(page_lineg, _page, Where.ToString(), ref zs, ref item_zs);
                PageAttribute _pa = new PageAttribute();
                _pa.PagCur = _page.ToString();
                _pa.PageLinage = page_lineg.ToString();
                _pa.PageShowFL = "1";
                _pa.PageShowGo = "1";
                // The page parameter is removed from the current query so the pager can add its
                // own page number to video.aspx links.
                benye_url = xyurl.GetQueryRemovePage(Request.QueryString);
                _pa.PageUrl = "video.aspx?" + benye_url;
                pagehtml = ParseHTML.PageLabel(_pa, zs);
                //输出
                R1.DataSource = homeinfo;
                R1.DataBind();
                // The current URL is encoded so it can be passed as a single query value.
                from_url = Server.UrlEncode(xyurl.GetCurrURL());
                #endregion
            }
        }
    }
}
