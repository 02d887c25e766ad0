/*
 * Fills DropDownList1 with every FromInit record on first load, using froi_name as the text and
 * froi_id as the value, in the order GetAllList returns them. Postbacks leave the list as it is.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Web.UI;
namespace MelnoLia.Web.Manage.ext
{
    public class view_froi : ManagePagebasic
    {
        protected HtmlForm form1;
        protected DropDownList DropDownList1;
        private MelnoLia.BLL.dorbefen_FromInit bll_DF = new MelnoLia.BLL.dorbefen_FromInit();
        private  MelnoLia.Model.dorbefen_FromInit mdl_DF = new MelnoLia.Model.dorbefen_FromInit();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack == true)
            {
                DataSet dmt = bll_DF.GetAllList();
                // Clearing first removes any items declared in markup, so the list holds only
                // database rows.
                DropDownList1.Items.Clear();
                //循环分类信息 （用于下拉列表绑定）
                for (int i_o = 0; i_o < dmt.Tables[0].Rows.Count; i_o++)
                {//自定义类别ID的获得
                    DropDownList1.Items.Add(new ListItem(dmt.Tables[0].Rows[i_o]["froi_name"].ToString(), dmt.Tables[0].Rows[i_o]["froi_id"].ToString()));
                }
            }
        }
    }
}
