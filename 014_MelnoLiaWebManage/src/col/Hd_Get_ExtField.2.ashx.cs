/*
 * Serves every extended-field type as plain text: one name,id pair per row, with pairs joined by a
 * vertical bar.
 */
using System.Data;
using System.Text;
using System.Web;
using System.Web.Services;

namespace MelnoLia.Web.Manage.col
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public partial class Hd_Get_ExtField : IHttpHandler
    {
        BLL.dorbefen_ExtField bll_EF = new BLL.dorbefen_ExtField();
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";

            StringBuilder sendVal = new StringBuilder();
            DataSet ds = bll_EF.GetAllList();
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                sendVal.Append(ds.Tables[0].Rows[i]["extf_type_name"].ToString());
                sendVal.Append(",");
                sendVal.Append(ds.Tables[0].Rows[i]["extf_id"].ToString());
                // The bar goes only between pairs, never after the last; rows News/1 and Soft/2
                // give News,1|Soft,2, and an empty table gives an empty body.
                if (i!=(ds.Tables[0].Rows.Count-1))
                {
                    sendVal.Append("|");
                }  
            }
            context.Response.Write(sendVal.ToString());
        }

        /// <summary>
        /// False makes ASP.NET create a new handler, and with it a new bll_EF, for each request.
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
