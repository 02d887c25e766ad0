/*
 * Returns the form type and value of one FromInit record as "froi_fro_id|froi_val", selected by
 * the fid query parameter. A non-empty fid is parsed to an int and placed in the GetList filter. A
 * non-integer fid throws. When fid is missing or empty, or no row matches, an empty body is
 * written. Only the first returned row is used.
 */
using System.Data;
using System.Web;
using System.Web.Services;
using MelnoLia.Utility;
using MelnoLia.BLL;
using System.Text;
namespace MelnoLia.Web.Manage.content
{
    /// <summary>
    /// Get_FromInit 的摘要说明
    /// </summary>
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [WebService(Namespace = "http://tempuri.org/")]
    public class Get_FromInit : IHttpHandler
    {
        #region
        private dorbefen_FromInit bll_FromInit = new dorbefen_FromInit();
        /// <summary>
        /// Because IsReusable is false, each request gets a new handler and so starts with an empty
        /// builder.
        /// </summary>
        private StringBuilder str = new StringBuilder();
        #endregion
        public void ProcessRequest(HttpContext context)
        {

            if (context.Request.QueryString["fid"] != null && context.Request.QueryString["fid"].ToString() != "")
            {
                #region
                //数据查询
                DataSet dt = bll_FromInit.GetList("froi_id="+int.Parse( context.Request.QueryString["fid"].ToString()));
                if (dt.Tables[0].Rows.Count > 0)
                {//表单Form 类型 0=input ,1=select ,2=radio ,3=checkbox
                    str.Append(dt.Tables[0].Rows[0]["froi_fro_id"].ToString());
                    str.Append("|");//|分开
                    str.Append(dt.Tables[0].Rows[0]["froi_val"].ToString());
                }
                #endregion
            }


            context.Response.Write(str.ToString());
        }
        #region
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
        #endregion
    }
}
