/*
 * On the first request, binds every friend link from the business layer to the R1 repeater.
 * Postbacks do not reload the list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.BLL;
using MelnoLia.Utility;


namespace MelnoLia.Web.Manage.friend
{
    public partial class fri_list : MelnoLia.Web.UI.ManagePagebasic
    {
        dorbefen_FriLink bll_F = new dorbefen_FriLink();

        protected void Page_Load(object sender, EventArgs e)
        {

            if (!this.IsPostBack)
            {
                R1.DataSource = bll_F.GetAllList();
                R1.DataBind();


            }
        }


    }
}
