/*
 * Lists articles page by page on the first, non-postback request. The page builds a SQL select
 * over the article table from the query string: a category id from "cid" and "sel_Sub", and, in
 * search mode, a category, a title or content text match and a date range. PageDataSet runs the
 * query with the page size from the site settings and returns the total row count. The page then
 * renders the pager HTML and binds the rows to the repeater R1. It also stores its own encoded URL
 * in from_url for the markup.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using MelnoLia.Basic;
using MelnoLia.BLL.DataCenter;
using MelnoLia.Parse;
using static MelnoLia.Parse.BodyInfo.Repeate;
using MelnoLia.Utility;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage.Content
{
    public partial class ArticleList : ManageBasicPage
    {
        #region 变量

        public int _page = 1;                 //当前所在分页
        public int zs = 0;                    //分页总记录数
        public int item_zs = 0;                //当前分页的总记录数
        public string pagehtml = "";           //分页HTML
        string benye_url;                      //当前分页URL
        int page_lineg;                        //每页显示的记录数

        public string from_url = string.Empty;
        public int int_cid=0; 

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
          
            if (!Page.IsPostBack)
            {
               
                StringBuilder from_bsql = new StringBuilder(" select * from dorbefen_article where 1=1 ");;//基本查询的表名和条件
                string[] act = new string[] { "action" };
                String[] urlpage = new string[] { "page" };
                String[] act_cid = new string[] { "cid" };
                // The category from the "sel_Sub" selector; 0, when absent or not numeric, adds no
                // filter.
                int_cid = SafeConvert.ToInt(xytools.url_get("sel_Sub"));

               

                //where 1=1
                if (xytools.url_existNoData(act_cid))
                {
                    // SafeConvert turns a non-numeric cid into a number before it goes into the
                    // SQL text.
                    from_bsql.Append(" and CustomClassId=" + SafeConvert.ToInt(xytools.url_get("cid")));
                }

                //类目搜索
                if (int_cid != 0)
                {
                    from_bsql.Append("and CustomClassId=" + int_cid);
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
                     if(xytools.DataIsNoNull(new object[]{txt_con,sel_key})){
                         from_bsql.Append(" and "); 
                         // Single quotes are doubled so the text stays inside the LIKE literal:
                         // "O'Neil" becomes "O''Neil".
                         txt_con = txt_con.Replace("'", "''");
                        // "art_uid" and any unknown key append "1=1", so the " and " already
                        // written still forms valid SQL.
                        switch (sel_key)
                        {
                            case "art_title":
                                from_bsql.Append("art_title LIKE '%" + txt_con + "%'");
                                break;
                            case "art_con":
                                from_bsql.Append(" art_con LIKE '%" + txt_con + "%'");
                                break;                         
                            case "art_uid":                              
                            default:
                                from_bsql.Append(" 1=1 ");
                                break;

                        }  
                     }

                     String[] fitime = new string[] { "fitime" };
                     if (xytools.url_existNoData(fitime) && xytools.url_get("fitime")=="1")
                     {
                         string st_str = xytools.url_get("txt_start_time");
                         string et_str = xytools.url_get("txt_end_time");
                         DateTime st, et;
                      
                         string time_name = xytools.url_get("time_name");
                         // The column name must be one or more word characters; otherwise it
                         // becomes null, fails the DataIsNoNull check and triggers the
                         // missing-range alert.
                         if (time_name == null || !Regex.IsMatch(time_name, @"^\w+$"))
                         {
                             time_name = null;
                         }
                         // The start is padded to 00:00:00 and the end to 23:59:59, so the same
                         // day given as start and end covers that whole day.
                         if (xytools.DataIsNoNull(new object[] { st_str, et_str, time_name }) && DateTime.TryParse(st_str + " 00:00:00", out st) && DateTime.TryParse(et_str + " 23:59:59", out et))
                         {
                             from_bsql.Append(" and ");
                             // st and et are written in DateTime's default string form for the
                             // current culture.
                             from_bsql.Append(""+ time_name +" BETWEEN '" + st + "' AND '" + et + "' ");
                         }
                         else
                         {
                             xytools.web_alert("日期范围未输入");    
                         }
                     }

                   

                   
                }

                from_bsql.Append(" order by art_Id desc ");
                MelnoLia.Basic.BLL.dorbefen_Article bll = new MelnoLia.Basic.BLL.dorbefen_Article();

                MelnoLia.Data.Build.SiteInfo info = MelnoLia.Config.SiteInfo.GetSiteInfo();
                if (info != null)
                {
                    // The page size comes from the site settings and falls back to 10 when none
                    // are found.
                    page_lineg = int.Parse(info.ConListEntry.ToString());
                }
                else
                {
                    page_lineg = 10;
                }
                
                PageDataSet fPDS = new PageDataSet();
                // Fills zs with the total row count and item_zs with the rows on this page.
                DataSet ds = fPDS.PageDataSetBySql(from_bsql.ToString(), _page, page_lineg, ref zs, ref item_zs);  //SQL方式
                //分页控件begin
                PageAttribute pa = new PageAttribute();
                pa.PagCur = _page.ToString();
                pa.PageLinage = page_lineg.ToString();
                pa.PageShowFL = "1";
                pa.PageShowGo = "1";
                 //当前分页的URL
                benye_url = "articlelist.aspx?" + MelnoLia.Utility.xyurl.GetQueryRemovePage(Request.QueryString);
               
                pa.PageUrl = benye_url;
                pagehtml = ParseHTML.PageLabel(pa, zs);
                //分页控件end
                
                R1.DataSource = ds;
                R1.DataBind();

                from_url = Server.UrlEncode(xyurl.GetCurrURL());
            }
        }

    }
}
