/*
 * Copies the key_table and listid query values into public fields when url_existNoData accepts
 * both names; otherwise they stay empty.
 */
using System;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.Build
{
    public partial class BuildCall : Web.UI.ManageBasicPage
    {
        public string strTable=string.Empty;
        public string strListId=string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] aryTable = new string[] { "key_table","listid" };
            if (xytools.url_existNoData(aryTable))
            {
                strTable = xytools.url_get("key_table");
                strListId = xytools.url_get("listid");
            }
        }
    }
}
