/*
 * Lists templates in repeater R1, narrowed by the optional o_table and type query parameters
 * through a WHERE text passed to GetList.
 */
using System;
using System.Web.UI.WebControls;
using MelnoLia.BLL;
using MelnoLia.Utility;
using System.Text;
namespace MelnoLia.Web.Manage.Col
{
    public class SelectTemplate : System.Web.UI.Page
    {
        protected Repeater R1;
        dorbefen_Template bll_tem = new dorbefen_Template();
        public string strType = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] str1 = { "o_table" };
            string[] str2 = { "type" };

            StringBuilder strb = new StringBuilder();
            // Starting with 1=1 lets each optional clause begin with "and" whether or not another
            // clause came before it.
            strb.Append("1=1 ");
            if (xytools.url_exist(str1))
            {
                strb.Append(String.Format("and tem_ConTable='{0}'", (xytools.url_get("o_table") ?? "").Replace("'", "''")));
            }
            if (xytools.url_exist(str2))
            {
                int temType;
                // A non-numeric type leaves temType at 0, so tem_Type=0 is queried, while strType
                // keeps the raw text.
                int.TryParse(xytools.url_get("type"), out temType);
                strb.Append(String.Format("and tem_Type={0}", temType));
                strType = xytools.url_get("type");
            }
            R1.DataSource = bll_tem.GetList(strb.ToString());
            R1.DataBind();
        }
    }
}
