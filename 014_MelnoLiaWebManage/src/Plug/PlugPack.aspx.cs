/*
 * Reads the plugid query value into the public plugid field on first load and does nothing else;
 * after a postback plugid stays 0.
 */
using System;

using MelnoLia.Basic.BLL;
using MelnoLia.Web.UI;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.Plug
{
    public partial class PlugPack :MelnoLia.Web.UI.ManageBasicPage
    {
        public int plugid = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                InitView();
            }
        }
        protected void InitView()
        {
            plugid= SafeConvert.ToInt(xytools.url_get("plugid"));
        }
    }
}
