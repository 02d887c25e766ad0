/*
 * Lists records page by page in the R1 repeater, narrowed by optional search filters from the
 * query string. On first load only, Page_Load builds a SQL condition in wz_sql that starts from
 * 1=1, so each filter can be appended after " and ". It then reads the page size from the site
 * settings and asks bll_users.GetListPage for the requested page. Last, it builds the pager HTML
 * from the current query without its page key.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;
using UsersCenter.BLL;
using MelnoLia.CMS;
using MelnoLia.Parse;
using MelnoLia.Model.CMS;

namespace MelnoLia.Web.Manage.user
{
    /// <summary>
    /// 会员信息
    /// </summary>
    public partial class UsersInfo : System.Web.UI.Page
    {
        #region 页面参数
        /// <summary>
        /// Created on demand by the art_uid search and created again before paging.
        /// </summary>
        private UsersCenter.BLL.dorbefen_UsersInfo bll_users;
        private MelnoLia.Model.CMS.SiteInfo model_siteinfo;
        private string benye_url = "";
        /// <summary>
        /// Rows per page: the site's ConListEntry setting, or 10 when no site info is available.
        /// </summary>
        private int page_lineg;
        #endregion

        #region 
        /// <summary>
        /// Page number from the page query value; stays 1 when none is given.
        /// </summary>
        public int _page = 1;
        public int zs = 0;
        public int item_zs = 0;
        /// <summary>
        /// Pager markup built by ParseHTML.PageLabel for the current query.
        /// </summary>
        public string pagehtml = "";
        /// <summary>
        /// Current URL, URL-encoded so it can travel as a single query value.
        /// </summary>
        public string from_url = string.Empty;
        #endregion

        #region 页面加载
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The always-true start lets every filter below be added the same way, with a
                // leading and.
                StringBuilder wz_sql = new StringBuilder(" 1=1 ");

                string[] pf = { "action" };
                string[] pe = { "page" };

                if (xytools.url_existNoData(pe))
                {
                    // int.Parse throws on a non-numeric page value.
                    _page = int.Parse(xytools.url_get("page"));
                }

                if (xytools.url_existNoData(pf) && xytools.url_get("action") == "search")
                {
                    string[] n = { "hi_p_id" };
                    //class sql
                    if (xytools.url_existNoData(n) && xytools.url_get("hi_p_id") != "0")
                    {
                        wz_sql.Append(" and ");
                        // A hi_p_id of 0 means no column filter; any other value limits rows to
                        // that column through the art_key_table and art_key_id pair.
                        wz_sql.Append(string.Format(" art_key_table='dorbefen_CustomClass' and art_key_id={0}", int.Parse(xytools.url_get("hi_p_id"))));
                    }

                    // Both search values are URL-decoded before use.
                    string con_value = System.Web.HttpContext.Current.Server.UrlDecode(xytools.url_get("txt_con"));
                    string con_key = System.Web.HttpContext.Current.Server.UrlDecode(xytools.url_get("sel_key"));
                    if (xytools.DataIsNoNull(con_value, con_key))
                    {

                        wz_sql.Append(" and ");
                        switch (con_key)
                        {
                            case "art_title":
                                // Single quotes are doubled so the typed text stays inside the
                                // LIKE literal; e.g. O'Neil becomes '%O''Neil%'.
                                wz_sql.Append(string.Format("art_title LIKE '%{0}%'", con_value.Replace("'", "''")));
                                break;
                            case "art_con":
                                wz_sql.Append(string.Format("art_con LIKE '%{0}%'", con_value.Replace("'", "''")));
                                break;
                            case "art_uid":
                                bll_users = new UsersCenter.BLL.dorbefen_UsersInfo();
                                // Author searches resolve the typed name to a uid first and then
                                // compare by id.
                                wz_sql.Append(string.Format("art_uid={0}", bll_users.GetUidByName(con_value)));
                                break;
                        }

                    }


                    string[] time_x = { "fitime" };                            //时间参数
                    // The date filter applies only when fitime is exactly 1.
                    if (xytools.url_existNoData(time_x) && xytools.url_get("fitime") == "1")
                    {
                        string t1_str = xytools.url_get("txt_start_time");
                        string t2_str = xytools.url_get("txt_end_time");
                        DateTime t1, t2;
                        // Start and end get 00:00:00 and 23:59:59 appended so the end day counts
                        // in full; the field name must be a plain identifier (letters, digits,
                        // underscore, not starting with a digit) before it goes into the
                        // condition.
                        string time_name = xytools.url_get("time_name");
                        //字段 from 上传的url
                        if (xytools.DataIsNoNull(t1_str, t2_str, time_name)
                            && DateTime.TryParse(t1_str + " 00:00:00", out t1)
                            && DateTime.TryParse(t2_str + " 23:59:59", out t2)
                            && Regex.IsMatch(time_name ?? "", "^[A-Za-z_][A-Za-z0-9_]*$"))
                        {
                            wz_sql.Append(" and ");
                            // The parsed DateTime values are written in the current culture's
                            // default format, giving field BETWEEN 'start 00:00:00' AND 'end
                            // 23:59:59'.
                            wz_sql.Append(string.Format("{0}" + " BETWEEN '" + "{1}" + "' AND '" + "{2}" + "' ", time_name, t1, t2));
                        }
                        else
                        {
                            // Any missing value, unparseable date or rejected field name produces
                            // this alert and leaves the date filter out.
                            xytools.web_alert("日期范围未输入");
                        }
                    }
                }



                bll_users = new UsersCenter.BLL.dorbefen_UsersInfo();
                model_siteinfo = new MelnoLia.CMS.SiteInfo().GetSiteInfo();
                if (model_siteinfo != null)
                {
                    page_lineg = int.Parse(model_siteinfo.ConListEntry.ToString());
                }
                else
                {
                    page_lineg = 10;
                }

                // GetListPage fills zs and item_zs through ref; zs is then handed to PageLabel
                // together with the page number.
                DataSet ds_list = bll_users.GetListPage(page_lineg, _page, wz_sql.ToString(), ref this.zs, ref this.item_zs);
                // The current query minus its page key, so the pager can append its own page
                // number.
                benye_url = xyurl.GetQueryRemovePage();
                pagehtml = ParseHTML.PageLabel(string.Format("UsersInfo.aspx?{0}", benye_url), _page, zs);
                // Only the first table of the returned DataSet is bound.
                R1.DataSource = ds_list.Tables[0];
                R1.DataBind();

                //了解当前页
                from_url = System.Web.HttpContext.Current.Server.UrlEncode(xyurl.GetCurrURL());
            }
        }
        #endregion

    }
}
