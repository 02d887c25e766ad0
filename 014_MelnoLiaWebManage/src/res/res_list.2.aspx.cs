/*
 * Shows all stored resource records in the R1 repeater, binding them only on the first request and
 * not on postbacks.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace MelnoLia.Web.Manage.res
{
    public class res_list : MelnoLia.Web.UI.ManagePagebasic
    {
        protected Repeater R1;
        MelnoLia.BLL.dorbefen_Res bll_R = new BLL.dorbefen_Res();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // GetAllList takes no filter, so every record is bound.
                R1.DataSource = bll_R.GetAllList();
                R1.DataBind();
            }
        }
    }
}
