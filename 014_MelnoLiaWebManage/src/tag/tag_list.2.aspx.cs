/*
 * Binds the list from bll_T.GetAllList to repeater R1 on the first request only; postbacks skip
 * both the query and the rebinding.
 */
using System;
using System.Web.UI.WebControls;
using MelnoLia.BLL;

namespace MelnoLia.Web.Manage.tag
{
    public class tag_list : MelnoLia.Web.UI.ManagePagebasic
    {
        protected Repeater R1;
        dorbefen_Tag bll_T = new dorbefen_Tag();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                R1.DataSource = bll_T.GetAllList();
                R1.DataBind();
            }
        }
    }
}
