/*
 * Lists templates in the R1 repeater, filtered by the optional o_table and type query values. It
 * builds a SQL WHERE string and binds on every request, including postbacks.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Utility;
using System.Text;

namespace MelnoLia.Web.Manage.Col
{
    public partial class SelectTemplate : System.Web.UI.Page
    {

        MelnoLia.BLL.dorbefen_Template bll_tem = new MelnoLia.BLL.dorbefen_Template();
        public string strType = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] UrlPars = new string[1] { "o_table" };
            string[] UrlParsType = new string[1] { "type" };
            StringBuilder strwhere = new StringBuilder();
            // Starting with "1=1 " lets each optional clause begin with "and".
            strwhere.Append("1=1 ");
            if (xytools.url_exist(UrlPars) == true)
            {
                // Single quotes are doubled so the value stays inside the SQL string literal.
                strwhere.Append(string.Format("and tem_ConTable='{0}'", xytools.url_get("o_table").Replace("'", "''")));
            }
            if (xytools.url_exist(UrlParsType) == true)
            {
                // A non-numeric type becomes 0 in the filter, but strType keeps the raw text.
                strwhere.Append(string.Format("and tem_Type={0}", xytools.StringToInt(xytools.url_get("type"), 0)));
                strType = xytools.url_get("type");

            }
            
            R1.DataSource = bll_tem.GetList(strwhere.ToString());
            R1.DataBind();
            
        }
    }
}
