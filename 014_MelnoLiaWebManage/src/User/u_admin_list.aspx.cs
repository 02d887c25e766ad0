/*
 * Lists every admin account. On the first request only, not on postbacks, it binds all records
 * from dorbefen_AdminInfo.GetAllList to the R1 repeater, so a postback does not fetch the list
 * again.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Web.UI;
namespace MelnoLia.Web.Manage.user
{
    public partial class u_admin_list : ManagePagebasic
    {
        protected Repeater R1;

        private MelnoLia.BLL.dorbefen_AdminInfo bll_A = new MelnoLia.BLL.dorbefen_AdminInfo();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                R1.DataSource = bll_A.GetAllList();
                R1.DataBind();
            }
        }
    }
}
