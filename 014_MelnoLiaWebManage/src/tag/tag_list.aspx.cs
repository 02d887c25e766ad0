/*
 * Lists all tags by binding repeater R1 to the business layer's full tag list on the first request
 * only; postbacks don't rebind it.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.BLL;
using Utils = MelnoLia.Utility.xytools;
using RPage = MelnoLia.Web.UI.ManagePagebasic;

namespace MelnoLia.Web.Manage.tag
{
    public partial class tag_list : RPage
    {
        dorbefen_Tag bll_T = new dorbefen_Tag();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.R1.DataSource = bll_T.GetAllList();
                this.R1.DataBind();
            }
        }
    }
}
