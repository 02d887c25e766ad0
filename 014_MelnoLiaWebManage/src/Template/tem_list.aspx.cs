/*
 * Lists every template by binding the full result of GetAllList to R1 on the first request.
 * Postbacks do not rebind it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Model;
using MelnoLia.BLL;
using MelnoLia.Utility;
using MelnoLia.CMS;
using MelnoLia.Config;
using MelnoLia.Parse;

namespace MelnoLia.Web.Manage.template
{
    public partial class tem_list : MelnoLia.Web.UI.ManagePagebasic//模板列表页
    {
        private MelnoLia.BLL.dorbefen_Template bll_T = new MelnoLia.BLL.dorbefen_Template();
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
