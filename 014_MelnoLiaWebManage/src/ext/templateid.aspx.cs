/*
 * Produces a two-column template skeleton for the extended-field set named by eid. Each of the
 * fifteen slots gets a row with its label and a {fiec_conN} placeholder, collected in
 * HTML_TEM_CON. The set's type name goes to E_extf_type_name.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Text;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.ext
{
    public partial class templateid : MelnoLia.Web.UI.ManagePagebasic
    {
        private MelnoLia.BLL.dorbefen_ExtField bll_Ext = new MelnoLia.BLL.dorbefen_ExtField();
        public string HTML_TEM_CON;
        public string E_extf_type_name;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string[] page ={"eid"};
                if (xytools.url_exist(page))
                {
                    // int.Parse throws on a non-numeric eid; with no matching row HTML_TEM_CON
                    // stays null.
                    DataSet _ds = bll_Ext.GetList("extf_id=" + int.Parse(xytools.url_get("eid")));
                    if (_ds.Tables.Count > 0 && _ds.Tables[0].Rows.Count > 0)
                    {
                        StringBuilder sb = new StringBuilder();

                        // All fifteen rows are emitted even when a slot name is empty; e.g. slot 4
                        // yields the cell {fiec_con4}.
                        for (int i = 1; i <= 15; i++)
                        {
                            E_extf_type_name = _ds.Tables[0].Rows[0]["extf_type_name"].ToString();
                            sb.Append("<tr><td width='30%' align='right'>" + _ds.Tables[0].Rows[0]["extf_name"+i] + "</td>");
                            sb.Append("<td width='70%'>{fiec_con"+i+"}</td></tr>");
                        }
                        HTML_TEM_CON = sb.ToString();
                    }
                }
            }
        }

    }
}
