/*
 * Builds the paged, searchable user list. BinData starts from a select over dorbefen_UsersInfo and
 * reads the page number. When action=search and txt_con and sel_key pass the DataIsNoNull check,
 * it adds a LIKE filter on ui_Name for sel_key 1 or ui_TrueName for sel_key 2. It then fetches one
 * page of rows through PageDataSet, builds the pager HTML, binds R1 and stores the encoded current
 * URL in from_url. This runs only on the first request, not on postbacks.
 */
namespace MelnoLia.Web.Manage.User
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Drawing.Imaging;

    using MelnoLia.Basic.BLL;
    using MelnoLia.BLL.DataCenter;
    using MelnoLia.Basic.Files;
    using MelnoLia.Basic.EntityCache;
    using MelnoLia.Data.Model;
    using MelnoLia.Parse;
    using MelnoLia.Utility;
    using MelnoLia.Action;
    using MelnoLia.Parse.Files;
    using MelnoLia.Parse.BrowseInfo.Url;
    using MelnoLia.Web.UI;
    /// <summary>
    /// 管理台列表
    /// </summary>
    public partial class UserList : ManageBasicPage
    {
        #region 定义变量
        private MelnoLia.Basic.BLL.dorbefen_UsersInfo bll_users;

        /// <summary>
        /// The site settings supply the page size; when they are missing the size falls back to 10.
        /// </summary>
        private MelnoLia.Data.Build.SiteInfo model_siteinfo;
        private string benye_url;
        private int page_lineg;
        #endregion
        public int _page = 1;
        public int zs = 0;
        public int item_zs = 0;
        public string pagehtml = "";
        public string from_url = string.Empty;
        #region 页面加载
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BinData();
            }
        }
        #endregion
        #region 绑定数据
        protected void BinData()
        {
            // The 1=1 clause lets an optional condition be appended as " and ..." without checking
            // whether it is the first condition.
            StringBuilder strWhere = new StringBuilder(" select * from dorbefen_UsersInfo where 1=1 ");
            string[] url_nonsearch = new string[] { "action" };
            //搜索条件，用户 用户姓名
            string[] s_page = new string[] { "page" };
            if (xytools.url_existNoData(s_page))
            {
                // A page value that is not an integer makes int.Parse throw.
                _page = int.Parse(xytools.url_get("page").ToString());
            }
            if (xytools.url_existNoData(url_nonsearch))
            {
                //有参数非空
                if (xytools.url_get("action") == "search")
                {
                    string txt_con = HttpContext.Current.Server.UrlDecode(xytools.url_get("txt_con"));
                    string sel_key = HttpContext.Current.Server.UrlDecode(xytools.url_get("sel_key"));
                    if (xytools.DataIsNoNull(txt_con, sel_key))
                    {
                        strWhere.Append(" and ");
                        // Example: sel_key=2 with txt_con=Li appends " and ui_TrueName LIKE
                        // '%Li%'".
                        switch (sel_key)
                        {
                            case "1":
                                // Single quotes in the search text are doubled so the text stays
                                // inside the quoted LIKE pattern.
                                strWhere.Append("ui_Name LIKE '%" + txt_con.Replace("'", "''") + "%'");
                                break;
                            case "2":
                                strWhere.Append("ui_TrueName LIKE '%" + txt_con.Replace("'", "''") + "%'");
                                break;
                        }
                    }
                }
            }
            bll_users = new MelnoLia.Basic.BLL.dorbefen_UsersInfo();
            model_siteinfo = MelnoLia.Config.SiteInfo.GetSiteInfo();
            if (model_siteinfo != null)
            {
                // ConListEntry is turned into text and parsed as the number of rows per page.
                page_lineg = int.Parse(model_siteinfo.ConListEntry.ToString());
            }
            else
            {
                page_lineg = 10;
            }
            PageDataSet pagecom = new PageDataSet();
            BodyInfo.Repeate.PageAttribute att = new BodyInfo.Repeate.PageAttribute();    //声明分页属性
            //获取每次调用数据
            DataSet ds = pagecom.PageDataSetBySql(strWhere.ToString(), _page, page_lineg, ref zs, ref item_zs);
            //返回页码有关的信息
            att.PagCur = _page.ToString();
            att.Page = "on";
            //页面路径
            benye_url = xyurl.GetQueryRemovePage(Request.QueryString);
            att.PageUrl = "UserList.aspx?" + benye_url;
            pagehtml = ParseHTML.PageLabel(att, zs);
            R1.DataSource = ds;
            R1.DataBind();
            // The current URL is stored encoded in from_url so it can be carried as a single query
            // value.
            from_url = Server.UrlEncode(xyurl.GetCurrURL());

        }
        #endregion
    }
}
