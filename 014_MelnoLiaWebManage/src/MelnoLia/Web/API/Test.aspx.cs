/*
 * Calls MelnoLia.Utility.Web.Post.GetPage when Button1 is clicked, passing the URL box text,
 * TextBox_pass text, "utf-8" and DropDownList1's selected value, and shows the returned text in
 * TextBox3.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelnoLia.Action;
using MelnoLia.Basic.BLL;
using MelnoLia.Config;
using MelnoLia.Data;
using MelnoLia.Data.Build;
using MelnoLia.Data.Model;
using MelnoLia.Utility;

namespace MelnoLia.Web.API
{
    public partial class Test : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
          
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            TextBox3.Text = MelnoLia.Utility.Web.Post.GetPage(URL.Text, TextBox_pass.Text, "utf-8", DropDownList1.SelectedValue);
        }
    }
}
