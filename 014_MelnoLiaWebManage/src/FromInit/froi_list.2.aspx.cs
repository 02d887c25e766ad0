/*
 * Lists all FromInit records by binding the R1 repeater to bll_DF.GetAllList() on the first
 * request only. Postbacks skip the query and the rebinding.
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
namespace MelnoLia.Web.Manage.FromInit
{
    public class froi_list : ManagePagebasic
    {
        protected Repeater R1;
        private MelnoLia.BLL.dorbefen_FromInit bll_DF = new MelnoLia.BLL.dorbefen_FromInit();
        private MelnoLia.Model.dorbefen_FromInit mdl_DF = new MelnoLia.Model.dorbefen_FromInit();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Same as !IsPostBack: data is bound only when the page is not posting back.
            if (!IsPostBack == true)
            {
                R1.DataSource = bll_DF.GetAllList();
                R1.DataBind();
            }
        }
    }
}
