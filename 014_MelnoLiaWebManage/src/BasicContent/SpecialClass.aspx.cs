/*
 * Builds a filter string from query-string parameters on the first request, fetches one page of
 * special-class rows from the business layer, binds them to R1 and renders the pager HTML. The
 * filter starts as " 1=1 " and grows with optional clauses: the owning special id, and under
 * action=search a parent id, a keyword on a chosen column and a date range on a named column. The
 * page size comes from site info and falls back to 10. GetListPage fills the totals in zs and
 * item_zs by ref, and zs then drives the pager markup.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Model.CMS;
using static MelnoLia.Parse.BodyInfo.Repeate;
using MelnoLia.Utility;
using MelnoLia.Config;
using MelnoLia.Parse;
using PelraVio.BLL;

namespace MelnoLia.Web.Manage.BasicContent
{
    public partial class SpecialClass : System.Web.UI.Page
    {
        private MelnoLia.BLL.dorbefen_SpecialClass bll_speclass = new MelnoLia.BLL.dorbefen_SpecialClass();
        private MelnoLia.BLL.dorbefen_Special bll_spe = new MelnoLia.BLL.dorbefen_Special();
        private PelraVio.BLL.dorbefen_UsersInfo bll_users = new PelraVio.BLL.dorbefen_UsersInfo();
        /// <summary>
        /// One-based page index. It stays 1 unless a "page" parameter is present.
        /// </summary>
        public int _page = 1;
        private MelnoLia.Data.Build.SiteInfo model_siteinfo;
        private string benye_url = "";

        /// <summary>
        /// Filled by ref in GetListPage. zs is handed to ParseHTML.PageLabel to build the pager,
        /// and item_zs stays public for the markup.
        /// </summary>
        public int zs = 0;
        public int item_zs = 0;
        /// <summary>
        /// Rows per page. It is set from site info, or to 10, before GetListPage is called.
        /// </summary>
        private int page_lineg = 0;
        public string pagehtml = "";
        public string strSpecialName;
        public string strSpecialId;
        public string from_url = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                // The " 1=1 " seed lets every later condition be joined with " and " without
                // checking whether it is the first one.
                System.Text.StringBuilder cos = new System.Text.StringBuilder(" 1=1 ");
                string[] keyName = { "action" };
                string[] pageName = { "page" };
                string[] strName = { "spe_id" };
                if (xytools.url_existNoData(strName))
                {
                    // int.Parse is applied to spe_id both for the title lookup and nowhere else,
                    // so a non-numeric value throws a FormatException here before the filter is
                    // used.
                    strSpecialId =  xytools.url_get("spe_id");
                    strSpecialName = GetSpecialClass(int.Parse(xytools.url_get("spe_id")));
                    // This clause has no leading space and relies on the seed's trailing space,
                    // e.g. spe_id=5 gives " 1=1 and spec_SpecialID=5".
                    cos.Append("and spec_SpecialID=" + xytools.url_get("spe_id"));
                }
                if (xytools.url_existNoData(pageName))
                {
                    // A non-numeric page value throws a FormatException from int.Parse.
                    _page = int.Parse(xytools.url_get("page"));
                }
                if (xytools.url_existNoData(keyName) && xytools.url_get("action") == "search")
                {
                    string[] kname = { "hi_p_id" };
                    // A hi_p_id of "0" means no parent filter. Any other value is parsed to int
                    // before it is appended, so only digits reach the clause.
                    if (xytools.url_existNoData(kname) && xytools.url_get("hi_p_id") != "0")
                    {
                        cos.Append(" and ");
                        cos.Append("spec_SpecialID=" + int.Parse(xytools.url_get("hi_p_id")));
                    }
                    // Both values are URL-decoded before use, because the search form sends them
                    // encoded.
                    string txt_con = Server.UrlDecode(xytools.url_get("txt_con"));
                    string sel_key = Server.UrlDecode(xytools.url_get("sel_key"));

                    if (xytools.DataIsNoNull(txt_con, sel_key))
                    {
                        cos.Append(" and ");
                        switch (sel_key)
                        {
                            case "spec_Name":
                                // Single quotes in the keyword are doubled so the value stays
                                // inside the LIKE literal, e.g. O'Neil becomes '%O''Neil%'.
                                cos.Append("spec_Name LIKE '%" + (txt_con ?? "").Replace("'", "''") + "%'");
                                break;
                            case "spe_Reading":
                                cos.Append("spe_Reading LIKE '%" + (txt_con ?? "").Replace("'", "''") + "%'");
                                break;
                            case "spe_Uid":
                                bll_users = new PelraVio.BLL.dorbefen_UsersInfo();
                                // The user name typed in the search box is turned into a user id
                                // through the users BLL, and that id is compared with spe_Uid.
                                cos.Append("spe_Uid=" + bll_users.GetUidByName(txt_con));
                                break;
                            default:
                                break;
                        }
                    }
                    string[] sa = { "fitime" };
                    // The date filter applies only when fitime is exactly "1".
                    if (xytools.url_existNoData(sa) && xytools.url_get("fitime") == "1")
                    {
                        string txt_start_str = xytools.url_get("txt_start_time");
                        string txt_end_str = xytools.url_get("txt_end_time");
                        DateTime txt_start, txt_end;
                        string st_name = xytools.url_get("time_name");

                        // The start date gets 00:00:00 and the end date gets 23:59:59, so both the
                        // first and the last day are covered in full.
                        if (xytools.DataIsNoNull(txt_start_str, txt_end_str, st_name)
                            && DateTime.TryParse(txt_start_str + " 00:00:00", out txt_start)
                            && DateTime.TryParse(txt_end_str + " 23:59:59", out txt_end))
                        {
                            // The column name is put into the filter without quotes, so it is only
                            // accepted when it is made of word characters alone.
                            if (Regex.IsMatch(st_name ?? "", @"^\w+$"))
                            {
                                cos.Append(" and ");
                                cos.Append(st_name + " BETWEEN '" + txt_start + "' AND '" + txt_end + "' ");
                            }
                        }
                        else
                        {
                            // The user is alerted when any of the three date values is missing or
                            // a date cannot be parsed, and the list is still loaded without a date
                            // clause.
                            xytools.web_alert("日期范围未输入");
                        }
                    }
                }
                bll_speclass = new MelnoLia.BLL.dorbefen_SpecialClass();
                model_siteinfo = MelnoLia.Config.SiteInfo.GetSiteInfo();
                if (model_siteinfo != null)
                {
                    // ConListEntry is read through its string form and parsed, so a non-numeric
                    // setting throws a FormatException here.
                    page_lineg = int.Parse(model_siteinfo.ConListEntry.ToString());
                }
                else
                {
                    page_lineg = 10;
                }

                DataSet ds_speclass=bll_speclass.GetListPage(page_lineg, _page, cos.ToString(), ref zs, ref item_zs);
                PageAttribute pagemodel = new PageAttribute();
                pagemodel.PagCur = _page.ToString();
                pagemodel.PageLinage = page_lineg.ToString();
                pagemodel.PageShowFL = "1";
                pagemodel.PageShowGo = "1";
                // The current query string is taken without its page parameter, so the pager can
                // append its own page number to this URL.
                benye_url = xyurl.GetQueryRemovePage(Request.QueryString);
                pagemodel.PageUrl = "SpecialClass.aspx?" + benye_url;
                pagehtml = ParseHTML.PageLabel(pagemodel, zs);
                R1.DataSource = ds_speclass;
                R1.DataBind();

                from_url = Server.UrlEncode(xyurl.GetCurrURL());//用于编辑页返回本页

            }

        }

        /// <summary>
        /// Loads the special by id and returns its title. It is used to label the list when spe_id
        /// is given.
        /// </summary>
        protected string GetSpecialClass(int spe_id)
        {
            bll_spe = new MelnoLia.BLL.dorbefen_Special();
            MelnoLia.Model.dorbefen_Special spec = bll_spe.GetModel(spe_id);
            return spec.spe_Title;
        }
    }
}
