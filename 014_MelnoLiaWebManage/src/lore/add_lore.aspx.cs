/*
 * On a first request with action=add, reads the content, URL and target fields from the request
 * into a dorbefen_Lore model. It saves the model through the business layer, then shows an alert
 * that leads to view_lore.aspx.
 */
using System;


namespace MelnoLia.Web.Manage.lore
{
    public class add_lore : MelnoLia.Web.UI.ManagePagebasic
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
                        // variables. If a field is missing, ToString on null throws here, before
                        // the try block.
                        mdl_L.lor_Con = Request.Params["txt_lor_con"].ToString();
                        mdl_L.lor_Url = Request.Params["txt_lor_url"].ToString();
                        mdl_L.lor_TarGet = Request.Params["rad_lor_target"].ToString();
                        // If Add or the alert throws, the exception is dropped and the page
                        // renders with no message.
                        try
                        {
                            bll_L.Add(mdl_L);
                            MelnoLia.Utility.xytools.web_alert_new_url("添加成功!", "view_lore.aspx");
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
