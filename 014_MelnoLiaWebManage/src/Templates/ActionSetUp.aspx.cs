/*
 * Each load converts the id query value to an integer and keeps it in public field sid.
 */
using System;
using System.Web;
using System.Web.UI;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.Templates
{
   public partial class ActionSetUp:System.Web.UI.Page
    {
       public int sid = 0;
        protected void Page_Load(object sender, EventArgs e)
        {

            sid = SafeConvert.ToInt(xytools.url_get("id"));
        }
    }
}
