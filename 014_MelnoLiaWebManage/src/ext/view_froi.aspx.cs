/*
 * Fills DropDownList1 on the first request, using each FromInit row's froi_name as the text and
 * froi_id as the value. Postbacks don't reload the list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelnoLia.BLL;
using Utils = MelnoLia.Utility.xytools;

namespace MelnoLia.Web.Manage.ext
{
    public partial class view_froi : MelnoLia.Web.UI.ManagePagebasic
    {
        dorbefen_FromInit bll_DF = new dorbefen_FromInit();
        MelnoLia.Model.dorbefen_FromInit mdl_DF = new MelnoLia.Model.dorbefen_FromInit();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                DataSet ds_DF = bll_DF.GetAllList();
                // Cleared first so markup-declared items don't precede the loaded rows.
                DropDownList1.Items.Clear();

                for (int i = 0; i < ds_DF.Tables[0].Rows.Count; i++)
                {
                    DropDownList1.Items.Add(new ListItem(ds_DF.Tables[0].Rows[i]["froi_name"].ToString(), ds_DF.Tables[0].Rows[i]["froi_id"].ToString()));
                }
            }
        }
    }
}
