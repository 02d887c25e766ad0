/*
 * Adds a friend link when the request's action value is add. It reads the site name, URL, unlock
 * flag and sort order from Request.Params, which merges the query string, form, cookies and server
 * variables. Any exception, including a missing field or a non-numeric sort value, shows the
 * failure message instead of the success message.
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
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.friend
{
    public partial class fri_add : MelnoLia.Web.UI.ManagePagebasic
    {
        MelnoLia.Model.dorbefen_FriLink mdl_F = new MelnoLia.Model.dorbefen_FriLink();
        MelnoLia.BLL.dorbefen_FriLink bll_F = new MelnoLia.BLL.dorbefen_FriLink();


        protected void Page_Load(object sender, EventArgs e)
        {
            if ((Request.Params["action"]) != null)
            {

                if (Request.Params["action"].ToString() == "add")
                {
                    try
                    {
                        mdl_F.fri_SiteName = Request.Params["txt_sitename"].ToString();
                        mdl_F.fri_Url = Request.Params["txt_fri_url"].ToString();
                        // A missing field makes Params return null, so ToString throws and control
                        // goes to the catch.
                        mdl_F.fri_UnLock = Request.Params["ch_fri_unlock"].ToString();
                        // txt_fri_sort must be an integer, or the link is not added.
                        mdl_F.fri_Sort = int.Parse(Request.Params["txt_fri_sort"].ToString());
                        bll_F.Add(mdl_F);

                        WebHelper.ShowMessage(this, "添加成功!");

                    }
                    catch
                    {
                        WebHelper.ShowMessage(this, "添加失败!");
                    }
                    finally
                    {
                    }


                }
            }

        }
    }
}
