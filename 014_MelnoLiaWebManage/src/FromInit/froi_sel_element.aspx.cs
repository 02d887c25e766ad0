/*
 * A management page derived from ManagePagebasic whose Page_Load does nothing, so what it shows
 * comes from its markup and base class.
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
using MelnoLia.CMS;

namespace MelnoLia.Web.Manage.FromInit
{
    public partial class froi_sel_element : MelnoLia.Web.UI.ManagePagebasic//表单元素显示
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
