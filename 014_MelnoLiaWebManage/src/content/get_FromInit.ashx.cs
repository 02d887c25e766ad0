/*
 * Answers a lookup by fid with the froi_fro_id and froi_val of the first matching
 * dorbefen_FromInit row, joined by "|". The body is empty when fid is absent, empty or matches no
 * row, and int.Parse throws on a non-numeric fid.
 */
using System.Data;
using System.Web;
using System.Web.Services;
using System.Text;
using MelnoLia.BLL;

namespace MelnoLia.Web.Manage.content
{
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [WebService(Namespace = "http://tempuri.org/")]
    public class Get_FromInit : IHttpHandler
    {
        private dorbefen_FromInit bll_FromInit = new dorbefen_FromInit();

        /// <summary>
        /// The buffer is an instance field; IsReusable returns false, so each request gets a new
        /// handler and an empty buffer.
        /// </summary>
        StringBuilder str = new StringBuilder();
        public void ProcessRequest(HttpContext context)
        {
            if (context.Request.QueryString["fid"] != null && context.Request.QueryString["fid"].ToString() != "")
            {
                DataSet ds = bll_FromInit.GetList("froi_id=" + int.Parse(context.Request.QueryString["fid"].ToString()));
                if (ds.Tables[0].Rows.Count > 0)
                {
                    str.Append(ds.Tables[0].Rows[0]["froi_fro_id"].ToString());
                    str.Append("|");
                    str.Append(ds.Tables[0].Rows[0]["froi_val"].ToString());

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
