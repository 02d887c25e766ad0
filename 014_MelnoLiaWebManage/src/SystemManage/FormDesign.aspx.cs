/*
 * An administration page on ManageBasicPage with an empty Page_Load; this class adds no behavior
 * of its own.
 */
using MelnoLia.Basic.BLL;
using MelnoLia.BLL.DataCenter;
using MelnoLia.Utility;
using MelnoLia.Utility.Web;
using MelnoLia.Web.UI;
using System;

namespace MelnoLia.Web.Manage.SystemManage
{
    public class FormDesign : ManageBasicPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

    }
}
