/*
 * Lists templates for a selection dialog, filtered by query parameters. Page_Load assembles a
 * where clause from the optional o_table and type values and the site's template group. It then
 * binds the repeater R1 to the matching templates and keeps the ele and type values in public
 * fields for the markup.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Utility;
using System.Text;
using MelnoLia.Config;

namespace MelnoLia.Web.Manage.Column
{
    public partial class SelectTemplate : Web.UI.ManageBasicPage
    {
        protected Repeater R1;
        Basic.BLL.dorbefen_Template bll_tem = new Basic.BLL.dorbefen_Template();
        public string strType = string.Empty;
        public string elename = string.Empty;//指定选择模板后要写入的文本框名称
        public string strGuid = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {


            string[] o_table = new string[] { "o_table" };
            string[] type = new string[] { "type" };
            elename = xytools.url_get("ele");
            StringBuilder sb = new StringBuilder();
            // Starting with "1=1 " lets every optional condition begin with "and".
            sb.Append("1=1 ");
            if (xytools.url_exist(o_table))
            {
                // Single quotes in the table name are doubled so the value stays inside the
                // literal.
                sb.Append(string.Format("and [ConTable]='{0}'", (xytools.url_get("o_table") ?? string.Empty).Replace("'", "''")));
            }
            if (xytools.url_exist(type))
            {
                // Only entries that parse as integers are kept, so "1, x,2" becomes "1,2".
                string typeList = string.Join(",", (xytools.url_get("type") ?? string.Empty).Split(',')
                    .Select(t => t.Trim())
                    .Where(t => { int v; return int.TryParse(t, out v); }));
                sb.Append(string.Format("and [Type] in({0}) ", typeList));
                strType = xytools.url_get("type");
            }
            sb.AppendFormat(" and  GroupGuid='{0}' ", SiteInfo.GetSiteInfo().TemplateGroup);
            // AND binds tighter than OR, so templates with Type 3 are returned whatever the other
            // conditions are.
            sb.Append(" or Type=3 ");

            R1.DataSource = bll_tem.GetList(sb.ToString());
            R1.DataBind();
        }
    }
}
