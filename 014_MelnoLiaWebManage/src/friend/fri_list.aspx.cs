/*
 * Shows every friend link from GetAllList in the R1 repeater. The data is bound only on the first
 * request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage.friend
{
    public partial class fri_list : ManagePagebasic
    {
        MelnoLia.BLL.dorbefen_FriLink bll_F = new MelnoLia.BLL.dorbefen_FriLink();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                R1.DataSource = bll_F.GetAllList();
                R1.DataBind();
            }
        }
    }
}
