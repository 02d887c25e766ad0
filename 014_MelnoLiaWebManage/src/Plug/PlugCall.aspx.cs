/*
 * Reads the plugin named by the plugid query value and exposes its English name and ApiCon text in
 * public fields the page can render.
 */
using System;
using MelnoLia.Web.UI;
using MelnoLia.Basic.BLL;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.Plug
{
    public partial class PlugCall : MelnoLia.Web.UI.ManageBasicPage
    {
        public string plug_name = string.Empty;
        public string plug_sm = string.Empty;
        public int id = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                InitData();
            }
        }

        protected void InitData()
        {
            // The fields are filled only on the first request; after a postback both stay empty
            // and id stays 0.
            id = SafeConvert.ToInt(xytools.url_get("plugid"));


            MelnoLia.Data.Model.dorbefen_Plug pm = new MelnoLia.Data.Model.dorbefen_Plug();
            pm = new dorbefen_Plug().GetModel(id);

            plug_name = pm.PlugNameEn;
            plug_sm = pm.ApiCon;
        }
    }
}
