/*
 * Binds every admin record returned by bll_A.GetAllList to the R1 repeater, only on the first,
 * non-postback request.
 */
using System;
using System.Web.UI.WebControls;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.user
{
    public partial class u_admin_list : UI.ManagePagebasic
    {
        private BLL.dorbefen_AdminInfo bll_A = new BLL.dorbefen_AdminInfo();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                R1.DataSource = this.bll_A.GetAllList();
                R1.DataBind();
            }
        }
    }
}
