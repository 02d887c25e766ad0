/*
 * Saves a new form-module entry from a form post to ?action=add, then sends the user to
 * froi_list.aspx. Page_Load acts only when IsPostBack is false, so the data arrives as a plain
 * post without view state. ins_froi then copies the three posted fields into mdl_DF and hands it
 * to bll_DF.
 */
using System;
using System.Web.UI.WebControls;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.FromInit
{
    public partial class froi_add : MelnoLia.Web.UI.ManagePagebasic
    {
        private MelnoLia.Model.dorbefen_FromInit mdl_DF = new MelnoLia.Model.dorbefen_FromInit();
        private MelnoLia.BLL.dorbefen_FromInit bll_DF = new MelnoLia.BLL.dorbefen_FromInit();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string[] pu = {"action"};
                if (xytools.url_exist(pu) && xytools.url_get("action").ToString()=="add")
                {
                    ins_froi();
                }
            }
        }

        protected void ins_froi()
        {
            string[] qw = {"sel_froi_fro_id","txt_froi_name","hid_txt_froi_val"};
            if (xytools.form_exist(qw))
            {
                // This parse sits before the try, so a non-numeric selection is not caught here.
                mdl_DF.froi_Fro_Id = int.Parse(xytools.form_get("sel_froi_fro_id").ToString());
                mdl_DF.froi_Name = xytools.form_get("txt_froi_name");
                mdl_DF.froi_Val = xytools.form_get("hid_txt_froi_val");

                try
                {
                    // A failing Add is swallowed without any message, and no redirect happens.
                    bll_DF.Add(mdl_DF);
                    xytools.web_alert_new_url("表单模块已添加!","froi_list.aspx");
                }
                catch 
                {

                }
            }
            else
            {
                xytools.web_alert("对不起,表单不完整!");
            }
        }
    }
}
