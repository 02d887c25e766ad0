/*
 * Lists every content structure in project 0 in the repList repeater on first load. It also keeps
 * the current URL, URL-encoded, so links on the page can send the user back to this list.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Data.Model;
using MelnoLia.Basic.BLL;
using MelnoLia.Web._App_GlobalCache;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.Content {
    /// <summary>
    /// 内容结构 列表
    /// </summary>
    public partial class CustomContentList : UI.ManageBasicPage {

        #region 参数

        /// <summary>
        /// Current page URL, URL-encoded so it can be placed in a query string as a return address.
        /// </summary>
        public string from_url = string.Empty;

        #endregion

        #region 页面初始
        protected void Page_Load(object sender, EventArgs e) {
            if (!Page.IsPostBack) {
                InitData();
            }
        }
        #endregion

        #region 默认数据
        protected void InitData() {
            from_url = Server.UrlEncode(xyurl.GetCurrURL());//处理地址栏的回跳地址
            // Only templates whose TemplateProjectId is 0 are bound, the same set that the create
            // and edit pages write.
            repList.DataSource = new Basic.BLL.dorbefen_DataTemplate().GetList(string.Format(" TemplateProjectId=0 "));
            repList.DataBind();
        }
        #endregion
    }
}
