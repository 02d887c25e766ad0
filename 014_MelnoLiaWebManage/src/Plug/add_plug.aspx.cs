/*
 * Code-behind for a management page derived from ManagePagebasic whose own Page_Load does nothing,
 * so the page adds no server-side behaviour of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.plug
{
    public class add_plug : MelnoLia.Web.UI.ManagePagebasic
    {
        #region 初始化窗体
        /// <summary>初始化窗体 
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
