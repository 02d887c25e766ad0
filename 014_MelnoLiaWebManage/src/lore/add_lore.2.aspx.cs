/*
 * Saves a lore entry on a non-postback request whose action query value is "add". It copies the
 * posted content, URL and target into the model, inserts it through the BLL and redirects to
 * view_lore.aspx.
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

namespace MelnoLia.Web.Manage.lore
{
    public class add_lore : ManagePagebasic
    {
        MelnoLia.BLL.dorbefen_Lore bll_L = new MelnoLia.BLL.dorbefen_Lore();
        MelnoLia.Model.dorbefen_Lore mdl_L = new MelnoLia.Model.dorbefen_Lore();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.QueryString["action"] != null && Request.QueryString["action"].ToString() != "")
                {
                    if (Request.QueryString["action"].ToString() == "add")
                    {
                        // Request.Params looks in the query string, form, cookies and server
                        // variables. If a key is absent, ToString on the null result throws a
                        // NullReferenceException, outside the try.
                        mdl_L.lor_Con = Request.Params["txt_lor_con"].ToString();
                        mdl_L.lor_Url = Request.Params["txt_lor_url"].ToString();
                        mdl_L.lor_TarGet = Request.Params["rad_lor_target"].ToString();
                        // The empty catch hides insert failures: no alert and no redirect follow.
                        try
                        {
                            bll_L.Add(mdl_L);
                            xytools.web_alert_new_url("添加成功!", "view_lore.aspx");
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
        }
}
