/*
 * Answers each request with every content type as plain text. Each type is written as
 * TypeName,TypeId, and the pairs are joined by "|"; for example, two rows give "A,1|B,2". An empty
 * table gives an empty body.
 */
using System.Data;
using System.Text;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace MelnoLia.Web.Manage.col
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class Hd_Get_ExtField : IHttpHandler
    {
        private MelnoLia.BLL.dorbefen_ContentType bll_CT = new MelnoLia.BLL.dorbefen_ContentType();

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            StringBuilder sb = new StringBuilder();
            DataSet ds = bll_CT.GetAllList();
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                sb.Append(ds.Tables[0].Rows[i]["TypeName"].ToString()); sb.Append(",");
                sb.Append(ds.Tables[0].Rows[i]["TypeId"].ToString());
                // Skipping the separator after the last row keeps a trailing "|" out of the
                // output.
                if (i != ds.Tables[0].Rows.Count - 1)
                {
                    sb.Append("|");
                }
            }
            context.Response.Write(sb.ToString());
        }

        public bool IsReusable
        {
            get
            {
                // False makes ASP.NET create a new handler instance for each request.
                return false;
            }
        }
    }
}
