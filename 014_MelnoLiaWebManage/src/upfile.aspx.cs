/*
 * When both the p and type keys exist, reads them from the query string, stores them in public
 * fields, and rebuilds them into urlPass. For example, p=img and type=2 give "p=img&type=2". The
 * values are inserted as url_get returns them, with no re-encoding. Otherwise all three fields
 * stay empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Utility;
namespace MelnoLia.Web.Manage
{
    public class upfile : System.Web.UI.Page
    {
        #region url 返回参数
        public string p = String.Empty;
        public string type = String.Empty;
        public string urlPass = String.Empty;
        #endregion
        protected void Page_Load(object sender, System.EventArgs e)
        {
            string[] url_keys = { "p", "type" }; //url参数的keys 
            if (xytools.url_exist(url_keys))
            {
                p = xytools.url_get("p");
                type = xytools.url_get("type");
                urlPass = String.Format("p={0}&type={1}", p, type);
            }
            
        }
    }
}
