/*
 * Shows all records from dorbefen_Res.GetAllList in the R1 repeater. Binding happens only on the
 * first load, so postbacks do not fetch the list again.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelnoLia.BLL;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage.res
{
    public partial class res_list : ManagePagebasic
    {
        protected Repeater R1;

        dorbefen_Res bll_R = new dorbefen_Res();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                R1.DataSource = bll_R.GetAllList();
                R1.DataBind();
            }
        }
    }
}
