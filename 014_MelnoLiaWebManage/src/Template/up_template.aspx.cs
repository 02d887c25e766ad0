/*
 * Stores a template record from a form post to ?action=add, then redirects to tem_list.aspx.
 * Addcom copies the posted content, file path, table and type into mdl_T and passes it to
 * bll_T.Add.
 */
using System;
using System.Web.UI.WebControls;
using MelnoLia.Utility;
using MelnoLia.Parse;

namespace MelnoLia.Web.Manage.template
{
    public partial class up_template : MelnoLia.Web.UI.ManagePagebasic
    {
        private MelnoLia.BLL.dorbefen_Template bll_T = new MelnoLia.BLL.dorbefen_Template();
        private MelnoLia.Model.dorbefen_Template mdl_T = new MelnoLia.Model.dorbefen_Template();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string[] nu = { "action" };
                if (xytools.url_exist(nu) && xytools.url_get("action") == "add")
                {
                    Addcom();
                }
            }
        }

        protected void Addcom()
        {
            // sel_tem_type is read below but is not among these required keys.
            string[] sd = { "txt_tem_acon", "txt_tem_fname", "hid_o_table" };
            if (xytools.form_exist(sd))
            {
                mdl_T.tem_Acon = xytools.form_get("txt_tem_acon");
                mdl_T.tem_FilePath = xytools.form_get("txt_tem_fname");
                mdl_T.tem_ConTable = xytools.form_get("hid_o_table");
                // Parsed before the try, so a non-numeric type escapes the catch.
                mdl_T.tem_Type = int.Parse(xytools.form_get("sel_tem_type"));
                
                try
                {
                    // Exceptions from Add are swallowed: no alert and no redirect.
                    bll_T.Add(mdl_T);
                    xytools.web_alert_new_url("已上传!","tem_list.aspx");
                }
                catch
                {
 
                }
            }
            else
            {
                xytools.web_alert("表单有误!");
            }
        }
    }
}
