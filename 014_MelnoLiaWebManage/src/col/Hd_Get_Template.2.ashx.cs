/*
 * HTTP handler that returns every template as plain text: one tem_acon,tem_id pair per row, joined
 * by |. For example, two rows give "A,1|B,2", and no rows give an empty body.
 */
using System.Data;
using System.Linq;
using System.Text;
namespace MelnoLia.Web.Manage.col
{
    using MelnoLia.BLL;
    using System.Web;
    using System.Web.Services;
    /// <summary>
    /// [description 读取内容模型列表]
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]

    public class Hd_Get_Template : IHttpHandler
    {
        dorbefen_Template bll_TP = new dorbefen_Template();
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            StringBuilder stb = new StringBuilder();
            DataSet ds = bll_TP.GetAllList();
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                stb.Append(ds.Tables[0].Rows[i]["tem_acon"].ToString());
                stb.Append(",");
                stb.Append(ds.Tables[0].Rows[i]["tem_id"].ToString());
                // The separator is skipped after the last row, so the text has no trailing |.
                if (i != ds.Tables[0].Rows.Count - 1)
                {
                    stb.Append("|");
                }
            }
            context.Response.Write(stb.ToString());
        }

        /// <summary>
        /// Returning false makes ASP.NET use a new handler instance for each request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
