/*
 * Lists the roles: on the first request, the full role list from the dorbefen_Roles business class
 * is bound to the R1 repeater, and postbacks bind nothing.
 */
namespace MelnoLia.Web.Manage.User
{
    using System;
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
    public partial class RolePermissionsList : ManageBasicPage
    {
        #region 定义变量
        private string benye_url;
        private int page_lineg;
        #endregion
        /// <summary>
        /// _page starts at 1 and the other public fields start at zero or empty; this page's code
        /// does not change them.
        /// </summary>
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
               
                InitData();
            }
        }
        protected void InitData()
        {
           
            // The whole list from GetAllList becomes the repeater's data source, with no filter or
            // paging applied.
            R1.DataSource = new MelnoLia.Basic.BLL.dorbefen_Roles().GetAllList();
            R1.DataBind();
        }
        #endregion
    }
}
