/*
 * Writes every row of the template list as plain text. Each row becomes a "tem_acon,tem_id" pair,
 * the pairs are joined by "|", and the result is built in one StringBuilder and written once.
 */
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelnoLia.BLL;
using System.Web.Services;
using MelnoLia.Utility;
using System.Text;

namespace MelnoLia.Web.Manage.col
{
    /// <summary>
    /// Hd_Get_Template 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class Hd_Get_Template : IHttpHandler
    {
        dorbefen_Template bll_TP = new MelnoLia.BLL.dorbefen_Template();
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";

            StringBuilder str = new StringBuilder();

            DataSet ds = bll_TP.GetAllList();
            // For rows ("A",1) and ("B",2) the output is "A,1|B,2". With no rows the response body
            // is empty.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                str.Append(ds.Tables[0].Rows[i]["tem_acon"].ToString());
                str.Append(",");
                str.Append(ds.Tables[0].Rows[i]["tem_id"].ToString());
                // The separator is skipped after the last row so that no trailing "|" is written.
                if (i != ds.Tables[0].Rows.Count - 1)
                {
                    str.Append("|");
                }
            }
            context.Response.Write(str.ToString());
        }


        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
