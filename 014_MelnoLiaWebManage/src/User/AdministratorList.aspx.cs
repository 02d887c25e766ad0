/*
 * On first load, binds R1 to the business layer's administrator list, fetched with a filter made
 * of a single space. Postbacks do not rebind it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using MelnoLia.Basic.BLL;
using MelnoLia.Data.Model;
using MelnoLia.Utility;
using MelnoLia.Basic;
using MelnoLia.Web.UI;
namespace MelnoLia.Web.Manage.User
{
    public class AdministratorList : ManageBasicPage
    {
        protected Repeater R1;
        Basic.BLL.dorbefen_AdminInfo bll_A = new Basic.BLL.dorbefen_AdminInfo();//调用MelnoLia.Basic的xyc_AdminInfo数据类

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                R1.DataSource = bll_A.GetList(string.Format(" "));//遍历xyc_AdminInfo块
                R1.DataBind();
            }
        }
    }
}
