/*
 * Shows every template by binding the R1 repeater to bll_T.GetAllList() on first load. Postbacks
 * skip both the query and the binding.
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
namespace MelnoLia.Web.Manage.template
{
    public class tem_list : ManagePagebasic
    {
        protected Repeater R1;
        //查询表
        private MelnoLia.BLL.dorbefen_Template bll_T = new MelnoLia.BLL.dorbefen_Template();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack == true)
            {
                R1.DataSource = bll_T.GetAllList();
                R1.DataBind();
            }
        }
    }
}
