/*
 * Lists content rows of the content table page by page, with optional filtering by data template.
 * InitData first reads the template named by "dtid". Each template row with a Sort from 1 to 15
 * fills one Usual caption and switches its Style from hidden to shown, and every row adds one to
 * tr_count. InitData then builds the SQL select like the article list does. It adds a TempleteId
 * filter, and in search mode it matches on the Title and Con columns with a date range fixed to
 * AddTime. The paged result and pager HTML go to R1 and pagehtml.
 */
using System;
using System.Data;
using System.Text;
using MelnoLia.Basic;
using MelnoLia.BLL.DataCenter;
using MelnoLia.Data.Model;
using MelnoLia.Parse;
using static MelnoLia.Parse.BodyInfo.Repeate;
using MelnoLia.Utility;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage.Content
{
    public partial class ContentList : ManageBasicPage
    {
        #region 变量

        public int tr_count = 4;               //查询条件的table显示的行数，至少4行
        public int _page = 1;                 //当前所在分页
        public int zs = 0;                    //分页总记录数
        public int item_zs = 0;                //当前分页的总记录数
        public string pagehtml = "";           //分页HTML
        string benye_url;                      //当前分页URL
        int page_lineg;                        //每页显示的记录数

        public string from_url = string.Empty;
        public int int_cid = 0;
               
        public string dtid = "0";           //模板id

        /// <summary>
        /// Default captions for the fifteen optional columns; they stay hidden unless a template
        /// row claims them.
        /// </summary>
        public string Usual1 = "U1";
        public string Usual2 = "U2";
        public string Usual3 = "U3";
        public string Usual4 = "U4";
        public string Usual5 = "U5";
        public string Usual6 = "U6";
        public string Usual7 = "U7";
        public string Usual8 = "U8";
        public string Usual9 = "U9";
        public string Usual10 = "U10";
        public string Usual11 = "U11";
        public string Usual12 = "U12";
        public string Usual13 = "U13";
        public string Usual14 = "U14";
        public string Usual15 = "U15";

        /// <summary>
        /// "display:none;" hides a column; "display:;" clears the value, so the column shows with
        /// the browser's default display.
        /// </summary>
        public string Style1 = "display:none;";
        public string Style2 = "display:none;";
        public string Style3 = "display:none;";
        public string Style4 = "display:none;";
        public string Style5 = "display:none;";
        public string Style6 = "display:none;";
        public string Style7 = "display:none;";
        public string Style8 = "display:none;";
        public string Style9 = "display:none;";
        public string Style10 = "display:none;";
        public string Style11 = "display:none;";
        public string Style12 = "display:none;";
        public string Style13 = "display:none;";
        public string Style14 = "display:none;";
        public string Style15 = "display:none;";

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {

            if (!Page.IsPostBack)
            {
                InitData();
            }
        }

        protected void InitData()
        {
             // The template id from the query string; SafeConvert turns a missing or non-numeric
             // value into 0 before the template is fetched.
             dtid = xytools.url_get("dtid");
            //通用标题           
            DataSet dt = ContentServer.GetDataTemplateByDtid(SafeConvert.ToInt(dtid));

            if (dt != null)
            {
                if (dt.Tables[0].Rows.Count > 0)
                {
                    int i = 1;

                    foreach (DataRow dr in dt.Tables[0].Rows)
                    {
                        i++;
                        // Each template row adds one row to the search table, on top of the
                        // minimum of 4.
                        tr_count++;
                        // A field's values stand in column Usual<Sort> (SetUsual moves them with the
                        // field); the model's own row (TemplateProjectId 0) names no column.
                        var tpl = SafeConvert.ToInt(dr["TemplateProjectId"]) == 0 ? 0 : SafeConvert.ToInt(dr["Sort"]);
                        // The template row's name becomes the caption of the column it claims.
                        var tplText = SafeConvert.ToString(dr["TemplateName"]);
                        // A Sort outside 1 to 15, or the model's own row (0), matches no case, so
                        // nothing is shown for it. Example: TemplateProjectId 7 with Sort 3 sets
                        // Usual3 to the name and shows Style3.
                        switch (tpl)
                        {
                            case 1:
                                Usual1 = tplText;
                                Style1 = "display:;";                              
                                break;
                            case 2:
                                Usual2 = tplText;
                                Style2 = "display:;";                               
                                break;
                            case 3:
                                Usual3 = tplText;
                                Style3 = "display:;";                               
                                break;
                            case 4:
                                Usual4 = tplText;
                                Style4 = "display:;";                              
                                break;

                            case 5:
                                Usual5 = tplText;
                                Style5 = "display:;";       
                                break;

                            case 6:
                                Usual6 = tplText;
                                Style6 = "display:;";       
                                break;

                            case 7:
                                Usual7 = tplText;
                                Style7 = "display:;";
                                break;

                            case 8:
                                Usual8 = tplText;
                                Style8 = "display:;";
                                break;

                            case 9:
                                Usual9 = tplText;
                                Style9 = "display:;";
                                break;

                            case 10:
                                Usual10 = tplText;
                                Style10 = "display:;";
                                break;
                            case 11:
                                Usual11 = tplText;
                                Style11 = "display:;";
                                break;
                            case 12:
                                Usual12 = tplText;
                                Style12 = "display:;";
                                break;

                            case 13:
                                Usual13 = tplText;
                                Style13 = "display:;";       
                                break;

                            case 14:
                                Usual14 = tplText;
                                Style14 = "display:;";       
                                break;

                            case 15:
                                Usual15 = tplText;
                                Style15 = "display:;";     
                                break;
                        }
                    }
                }
            }

            StringBuilder from_bsql = new StringBuilder(" select * from dorbefen_Content where 1=1 ");;//基本查询的表名和条件
            string[] act = new string[] { "action" };
            String[] urlpage = new string[] { "page" };
            String[] act_cid = new string[] { "cid" };
            int_cid = SafeConvert.ToInt(xytools.url_get("sel_Sub"));
            // dtid is read again as a string, which drives the template filter below.
            dtid = SafeConvert.ToString(xytools.url_get("dtid"));

           

            //where 1=1
            if (xytools.url_existNoData(act_cid))
            {
                from_bsql.Append(" and CustomClassId=" + SafeConvert.ToInt(xytools.url_get("cid")));
            }

            //类目搜索
            if (int_cid != 0)
            {
                from_bsql.Append(" and CustomClassId=" + int_cid);
            }


            //模型筛选
            if (!string.IsNullOrEmpty(dtid) && dtid != "0" )
            {
                // An empty or "0" dtid adds no template filter; any other value is converted by
                // SafeConvert first.
                from_bsql.Append(" and TempleteId=" + SafeConvert.ToInt(dtid));
            }

           

            if (xytools.url_existNoData(urlpage))
            {
                // The page number goes straight to int.Parse, so a non-numeric value throws.
                _page = int.Parse(xytools.url_get("page"));
            }

            if (xytools.url_existNoData(act) && xytools.url_get("action") == "search")
            {
                String[] hi_p_id = new string[] { "hi_p_id" };
                // A "hi_p_id" of "0" means no category was picked.
                if (xytools.url_existNoData(hi_p_id) && xytools.url_get("hi_p_id") != "0")
                {
                    from_bsql.Append(" and ");
                    from_bsql.Append("CustomClassId=" + int.Parse(xytools.url_get("hi_p_id")));
                }

                string txt_con = Server.UrlDecode(xytools.url_get("txt_con"));
                string sel_key = Server.UrlDecode(xytools.url_get("sel_key"));
                if (xytools.DataIsNoNull(new object[] { txt_con, sel_key }))
                {
                    from_bsql.Append(" and ");
                    // Single quotes are doubled so the search text stays inside the LIKE literal.
                    txt_con = txt_con.Replace("'", "''");
                    switch (sel_key)
                    {
                        // The selector keeps the article list's key names but matches this table's
                        // Title and Con columns.
                        case "art_title":
                            from_bsql.Append("Title LIKE '%" + txt_con + "%'");
                            break;
                        case "art_con":
                            from_bsql.Append(" Con LIKE '%" + txt_con + "%'");
                            break;
                        case "art_uid":
                        // Any other key appends "1=1" so the " and " already written still parses.
                        default:
                            from_bsql.Append("1=1");
                            break;
                    }
                }

                String[] fitime = new string[] { "fitime" };  //fitime==1表示勾上了时间范围选项
                if (xytools.url_existNoData(fitime) && xytools.url_get("fitime") == "1")
                {
                    string st_str = xytools.url_get("txt_start_time");
                    string et_str = xytools.url_get("txt_end_time");
                    DateTime st, et;

                    // The date column is fixed here, so only the two dates decide whether the
                    // range filter applies.
                    string time_name = " AddTime ";
                    // The start is padded to 00:00:00 and the end to 23:59:59, so one day given
                    // twice covers that whole day.
                    if (xytools.DataIsNoNull(new object[] { st_str, et_str, time_name }) && DateTime.TryParse(st_str + " 00:00:00", out st) && DateTime.TryParse(et_str + " 23:59:59", out et))
                    {
                        from_bsql.Append(" and ");
                        from_bsql.Append("" + time_name + " BETWEEN '" + st + "' AND '" + et + "' ");
                    }
                    else
                    {
                        xytools.web_alert("日期范围未输入");
                    }
                }
            }

            // The newest content, by highest ContentId, lists first.
            from_bsql.Append(" order by ContentId desc ");
            MelnoLia.Data.Build.SiteInfo info = MelnoLia.Config.SiteInfo.GetSiteInfo();
            if (info != null)
            {
                // The page size comes from the site settings, or 10 when none are found.
                page_lineg = int.Parse(info.ConListEntry.ToString());
            }
            else
            {
                page_lineg = 10;
            }

            PageDataSet fPDS = new PageDataSet();
            // Fills zs with the total row count and item_zs with this page's row count.
            DataSet ds = fPDS.PageDataSetBySql(from_bsql.ToString(), _page, page_lineg, ref zs, ref item_zs);  //SQL方式
            //分页控件begin
            PageAttribute pa = new PageAttribute();
            pa.PagCur = _page.ToString();
            pa.PageLinage = page_lineg.ToString();
            pa.PageShowFL = "1";
            pa.PageShowGo = "1";
            //当前分页的URL
            benye_url = "ContentList.aspx?" + MelnoLia.Utility.xyurl.GetQueryRemovePage(Request.QueryString);

            pa.PageUrl = benye_url;

            pagehtml = ParseHTML.PageLabel(pa, zs);
           
            

            R1.DataSource = ds;
            R1.DataBind();

            // The encoded address of this list page, for the markup to use.
            from_url = Server.UrlEncode(xyurl.GetCurrURL());
        }
    }
}
