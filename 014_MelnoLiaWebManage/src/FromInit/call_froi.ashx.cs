/*
 * Inserts one form-initialisation record and writes the new record's id back as the response. The
 * insert runs only on a first request whose query action is "add" and whose posted data holds both
 * the form id and the value field.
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
namespace MelnoLia.Web.Manage.FromInit
{
    /// <summary>
    /// 表单初始化内容
    /// </summary>
    public partial class call_froi : System.Web.UI.Page
    {
        MelnoLia.BLL.dorbefen_FromInit bll_DF = new MelnoLia.BLL.dorbefen_FromInit();
        MelnoLia.Model.dorbefen_FromInit mdl_DF = new MelnoLia.Model.dorbefen_FromInit();
        protected void Page_Load(object sender, EventArgs e)
        {
            // The insert runs only on a non-postback request.
            if (!IsPostBack)
            {
                string[] j = new string[] { "action" };
                if (xytools.url_exist(j))
                {
                    if (xytools.url_get("action").ToString() == "add")
                    {
                        ins_froi();
                    }
                }

            }
        }
        /// <summary>
        /// Reads the form id, name and value into the model and writes the id returned by Add.
        /// </summary>
        protected void ins_froi()
        {
            string[] j = new string[] { "sel_froi_fro_id", "hid_txt_froi_val" };
            if (xytools.form_exist(j))
            {
                // int.Parse sits outside the try, so a non-numeric form id goes up as an exception
                // instead of reaching the catch.
                mdl_DF.froi_Fro_Id = new int?(int.Parse(xytools.form_get("sel_froi_fro_id").ToString()));
                mdl_DF.froi_Name = xytools.form_get("txt_froi_name");
                mdl_DF.froi_Val = xytools.form_get("hid_txt_froi_val");
                try
                {
                    // Only Add and the write are inside the try, and when it throws, no id is
                    // written.
                    int i = bll_DF.Add(mdl_DF);
                    xytools.write(i.ToString());
                }
                catch { }
            }
        }


    }
}
