/*
 * Lists single-page records for the admin one page at a time. On first load, Page_Load builds a
 * SQL query from the query string (column id, search text, date range), runs it through
 * PageDataSet for the current page, builds the pager HTML and binds the rows to repeater R1.
 * Totals and pager markup go into public fields, and from_url keeps the encoded current address. A
 * postback skips all of this.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Config;
using MelnoLia.Web.UI;
using MelnoLia.Parse;
using MelnoLia.BLL.DataCenter;
using System.Web.UI.HtmlControls;
using MelnoLia.Model.XmlData;
using MelnoLia.Data.Model;
using MelnoLia.Basic.BLL;
using MelnoLia.Action;
using MelnoLia.Utility;
using MelnoLia.Utility.Validata;
using MelnoLia.Basic.ColumnDataCenter;
using MelnoLia.Data.Build;
using System.Text;
using System.Data;
using static MelnoLia.Parse.BodyInfo.Repeate;
using MelnoLia.Action.Build;
using static MelnoLia.Parse.BodyInfo;
namespace MelnoLia.Web.Manage.Content
{
    public partial class SinglePageList : ManageBasicPage
    {
        #region 全局属性变量
        /// <summary>
        /// 单页对象
        /// </summary>
        private Basic.BLL.dorbefen_SinglePage bll_singlepage = new Basic.BLL.dorbefen_SinglePage();

        /// <summary>
        /// 当前页
        /// </summary>
        public int _page = 1;
        /// <summary>
        /// 信息总条数
        /// </summary>
        public int zs = 0;
        /// <summary>
        /// item总项
        /// </summary>
        public int item_zs = 0;

        /// <summary>
        /// 分页
        /// </summary>
        public string pagehtml = "";

        /// <summary>
        /// URL-encoded current address, set at the end of the first load.
        /// </summary>
        public string from_url = string.Empty;
        #endregion

        #region 系统继承事件
        protected void Page_Load(object sender, EventArgs e)
        {
            // Querying and binding happen only on first load; a postback runs none of the code
            // below.
            if (!this.IsPostBack) //首次加载
            {

                // The "where 1=1" base lets every later filter be added as "and ...", and its
                // trailing spaces keep the first appended "and" separate.
                StringBuilder sb = new StringBuilder(" select * from dorbefen_SinglePage where 1=1  "); //初始化关键查询

                //逻辑性的查询基本信息
                string[] url_keys = { "action" };
                string[] url_keys_page = { "page" };
                string[] url_keys_cid = { "cid" };

                // cid goes through xytools.StringToInt with 0 as the second argument, so only an
                // int is concatenated into the SQL.
                if (xytools.url_existNoData(url_keys_cid))
                    sb.Append("and sp_CustomClassId=" + xytools.StringToInt(xytools.url_get("cid"), 0));




                // page is read with int.Parse and stays 1 when absent.
                if (xytools.url_existNoData(url_keys_page))
                { _page = int.Parse(xytools.url_get("page")); } //获取查询当前页数

                if (xytools.url_existNoData(url_keys))
                {
                    if (xytools.url_get("action") == "search") //搜索查询时才额外获取关键信息
                    {
                        string[] url_key_cid = { "hi_p_id" };//分类确定
                        if (xytools.url_existNoData(url_key_cid))
                        {
                            // A parent id of "0" adds no filter; any other value is parsed and
                            // ANDed, alongside any cid filter above.
                            if (xytools.url_get("hi_p_id") != "0")
                            {
                                sb.Append(" and ");
                                sb.Append("sp_CustomClassId=" + int.Parse(xytools.url_get("hi_p_id")));
                            }

                        }
                        // Search text and field name arrive URL-encoded and are decoded before
                        // use.
                        string txt_con = Server.UrlDecode(xytools.url_get("txt_con")); //条件
                        string sel_key = Server.UrlDecode(xytools.url_get("sel_key")); //字段

                        if (xytools.DataIsNoNull(txt_con, sel_key))
                        {
                            sb.Append(" and ");
                            // sel_key picks the column: sp_title searches sp_Title and sp_con
                            // searches sp_Con. Single quotes in the text are doubled inside the
                            // LIKE literal, so it's becomes it''s.
                            switch (sel_key)
                            {
                                case "sp_title":
                                    sb.Append("sp_Title LIKE '%" + txt_con.Replace("'", "''") + "%'"); break;
                                case "sp_con":
                                    sb.Append("sp_Con LIKE '%" + txt_con.Replace("'", "''") + "%'"); break;
                            }
                        }

                        string[] url_key_time = { "fitime" }; //日期范围查询
                        if (xytools.url_existNoData(url_key_time))
                        {
                            if (xytools.url_get("fitime") == "1")
                            {
                                // The time range covers whole days: the start date is taken from
                                // 00:00:00 and the end date runs to 23:59:59. A missing or
                                // unreadable date shows the alert below.
                                string start_time_str = xytools.url_get("txt_start_time");
                                string end_time_str = xytools.url_get("txt_end_time");
                                DateTime start_time, end_time;
                                string time_name = xytools.url_get("time_name");

                                // All three values must be non-empty and both dates must parse.
                                // time_name must also match an identifier pattern, a letter or
                                // underscore followed by letters, digits or underscores, before it
                                // is placed in the SQL as a column name.
                                if (xytools.DataIsNoNull(start_time_str, end_time_str, time_name) && DateTime.TryParse(start_time_str + " 00:00:00", out start_time) && DateTime.TryParse(end_time_str + " 23:59:59", out end_time) && System.Text.RegularExpressions.Regex.IsMatch(time_name, "^[A-Za-z_][A-Za-z0-9_]*$"))
                                {
                                    sb.Append(" and ");
                                    // The parsed DateTime values are written in their default
                                    // string form inside quotes.
                                    sb.Append(time_name + " BETWEEN '" + start_time + "' AND '" + end_time + "' ");
                                }
                                else
                                {
                                    xytools.web_alert("日期范围未输入");
                                }
                            }

                        }

                    } //.EndSearch Action
                }


                // Rows are sorted newest first by sp_ID, after all filters.
                sb.Append(" order by sp_ID desc "); //尾部条件


                model_siteinfo = MelnoLia.Config.SiteInfo.GetSiteInfo(); //获取站点信息
                // Rows per page come from the site's ConListEntry setting, or 10 when no site info
                // is loaded.
                if (model_siteinfo != null)
                    page_lineg = int.Parse(model_siteinfo.ConListEntry.ToString());//获取站点记录行数限制条件
                else
                    page_lineg = 10;



                PageDataSet pd = new PageDataSet(); //数据加载
                // zs and item_zs are filled by reference from the paged query, and zs drives the
                // pager below.
                DataSet ds = pd.PageDataSetBySql(sb.ToString(), _page, page_lineg, ref zs, ref item_zs);



                #region 分页标记
                PageAttribute pa = new PageAttribute(); //获取分页属性
                pa.PagCur = _page.ToString();
                pa.PageLinage = page_lineg.ToString();
                pa.PageShowFL = "1";
                pa.PageShowGo = "1";
                // The pager link reuses the current query string without page, so the search
                // filters stay in place across page changes.
                benye_url = xyurl.GetQueryRemovePage(this.Request.QueryString);//获取当前分页返回的url
                pa.PageUrl = "SinglePageList.aspx?" + benye_url;//web为当前访问页上下文，key=value&key=value&分页属性page/*添加到最后是分页的无效标记
                pagehtml = ParseHTML.PageLabel(pa, zs); //分页生成
                #endregion

                // The DataSet for the requested page is bound to R1 after the pager is built.
                R1.DataSource = ds; //绑定列表
                R1.DataBind();

                from_url = Server.UrlEncode(xyurl.GetCurrURL());

            }//if

        }
        #endregion
        #region 自身临时全局变量

        /// <summary>
        /// Per-load working values: site settings, the pager's base query and the page size.
        /// </summary>
        private MelnoLia.Data.Build.SiteInfo model_siteinfo;
        private string benye_url;
        private int page_lineg;

        #endregion

    }
}
