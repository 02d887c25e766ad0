/*
 * Shows the extension field sets. On the first request Page_Load sets the result of GetAllList as
 * the data source of the repeater R1 and binds it; later postbacks skip both steps, so the list is
 * not reloaded.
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

namespace MelnoLia.Web.Manage.ext
{
    public class ext_type : MelnoLia.Web.UI.ManagePagebasic
    {
        protected Repeater R1;
        private MelnoLia.BLL.dorbefen_ExtField bll_EF = new MelnoLia.BLL.dorbefen_ExtField();
        private MelnoLia.Model.dorbefen_ExtField mdl_EF = new MelnoLia.Model.dorbefen_ExtField();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                R1.DataSource = bll_EF.GetAllList();
                R1.DataBind();
            }
        }
    }
}
