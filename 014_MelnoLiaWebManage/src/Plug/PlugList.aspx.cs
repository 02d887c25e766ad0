/*
 * On first load, binds every plugin row from GetAllList to repList and records the row count in
 * plug_count.
 */
using System;
using MelnoLia.Web.UI;
using MelnoLia.Basic.BLL;
using MelnoLia.Data.IDAL;
using MelnoLia.Data.DALFactory;
using MelnoLia.Data.Model;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.Plug
{
    public partial class PlugList : MelnoLia.Web.UI.ManageBasicPage
    {
        public int plug_count = 0;
        public int plug_setup_count = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                InitData();
            }
        }
        protected void InitData()
        {

            System.Data.DataSet pds = new MelnoLia.Basic.BLL.dorbefen_Plug().GetAllList();
            // With a null DataSet or no rows, the repeater is not bound and plug_count stays 0.
            if (pds != null && pds.Tables[0].Rows.Count > 0)
            {
                plug_count = pds.Tables[0].Rows.Count;
                repList.DataSource = pds.Tables[0];
                repList.DataBind();
            }
        }
    }
}
