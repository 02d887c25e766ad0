/*
 * Lists system log entries newest first, one page at a time. InitBind builds the SQL text from the
 * type query value, takes the page size from the site settings and fetches one page through
 * PageDataSetBySql. It then binds that page to the R1 repeater and fills the public fields with
 * the pager HTML and the encoded current URL. Binding runs only on the first load, not on
 * postbacks.
 */
using MelnoLia.Basic.BLL; 
using MelnoLia.Utility;
using MelnoLia.Utility.Web;
using MelnoLia.Web.UI;
using System.Text;
using MelnoLia.Data.Model;
using MelnoLia.Data.Build;
using static MelnoLia.Parse.BodyInfo.Repeate;
using MelnoLia.Parse;


namespace MelnoLia.Web.Manage.SystemManage
{
    /// <summary>
    /// 系统日志列表
    /// </summary>
    public class LogList : ManageBasicPage
    {
        private string benye_url;
        public int _page = 1;
        public int zs = 0;
        public int item_zs = 0;
        private int page_lineg;
        public string logtype;
        public string typeNum;
        public string pagehtml = "";
        public string from_url = string.Empty;
        protected System.Web.UI.WebControls.Repeater R1;
        MelnoLia.Basic.BLL.dorbefen_System_Log bll_log = new MelnoLia.Basic.BLL.dorbefen_System_Log();

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.IsPostBack)
            {
                this.InitBind();
            }
        }

        protected void InitBind()
        {
            // The query ends in where, so exactly one condition must follow: the type filter or
            // 1=1. For ?type=2 the text becomes select * from dorbefen_System_Log where
            // sys_log_type =2 order by sys_log_id desc.
            StringBuilder sql = new StringBuilder(" select * from dorbefen_System_Log where ");
            string[] page_get = { "page" };
            if (xytools.url_existNoData(page_get))
            {
                _page = int.Parse(xytools.url_get("page"));
            }
            if (xytools.url_get("type") != "")
            {
                // The type goes through StringToInt before it reaches the SQL, so a non-numeric
                // value becomes the fallback 0 instead of text inside the query.
                sql.AppendFormat(" sys_log_type ={0} ", xytools.StringToInt(xytools.url_get("type"), 0));
                // Only types 1 to 3 set logtype and typeNum. Any other value still filters by its
                // number but leaves both fields null.
                switch (xytools.url_get("type"))
                {
                    case "1":
                        logtype = "登录日志";
                        typeNum = "1";
                        break;
                    case "2":
                        logtype = "错误日志";
                        typeNum = "2";
                        break;
                    case "3":
                        logtype = "";
                        typeNum = "3";
                        break;
                }
            }
            else
            {
                sql.Append(" 1=1 ");
            }

            sql.Append(" order by sys_log_id desc ");

            SiteInfo m_config = MelnoLia.Config.SiteInfo.GetSiteInfo();
            if (m_config != null)
            {
                // Rows per page come from the ConListEntry setting. The fallback of 20 applies
                // only when no settings object is returned.
                page_lineg = int.Parse(m_config.ConListEntry.ToString());
            }
            else
            {
                page_lineg = 20;
            }

            MelnoLia.BLL.DataCenter.PageDataSet _PageDataSet = new MelnoLia.BLL.DataCenter.PageDataSet();
            // zs and item_zs are filled through ref by PageDataSetBySql; zs is then handed to
            // PageLabel.
            System.Data.DataSet ds_news = _PageDataSet.PageDataSetBySql(sql.ToString(), _page, page_lineg, ref zs, ref item_zs);
            //分页参数
            MelnoLia.Parse.BodyInfo.Repeate.PageAttribute pagemodel = new PageAttribute();
            pagemodel.PagCur = _page.ToString();
            pagemodel.PageLinage = page_lineg.ToString();
            pagemodel.PageShowFL = "1";
            pagemodel.PageShowGo = "1";
            // The pager's base URL is LogList.aspx followed by what GetQueryRemovePage returns for
            // the current query string.
            benye_url = "LogList.aspx?" + xyurl.GetQueryRemovePage(Request.QueryString);
            pagemodel.PageUrl = benye_url;
            pagehtml = ParseHTML.PageLabel(pagemodel, zs);

            R1.DataSource = ds_news;
            R1.DataBind();
            //当前URL
            from_url = Server.UrlEncode(xyurl.GetCurrURL());
        }
    }
}
