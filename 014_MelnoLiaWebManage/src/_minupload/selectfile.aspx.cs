/*
 * Collects the file-picker parameters from the query string. Only when xytools.url_exist reports
 * both p and type does it read p, type, ele and israndom and join them into urlPass in that order.
 * For example, p=1, type=img, ele=x, israndom=1 give p=1&type=img&ele=x&israndom=1; otherwise all
 * five fields stay empty.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using MelnoLia.Basic.BLL;
using MelnoLia.Data.Model;
using MelnoLia.Utility;
using System.Data.SqlClient;

namespace MelnoLia.Web.Manage._minupload
{
    public partial class selectfile : System.Web.UI.Page
    {
        public string p = string.Empty;
        public string type = string.Empty;
        public string eleName = string.Empty;
        public string israndom = string.Empty;
        public string urlPass = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] ele = {"p","type"};
            if (xytools.url_exist(ele))
            {
                p = xytools.url_get("p");
                type = xytools.url_get("type");
                eleName = xytools.url_get("ele");
                israndom = xytools.url_get("israndom");
                urlPass = string.Format("p={0}&type={1}&ele={2}&israndom={3}",p,type,eleName,israndom);
            }
                 
        }
    }
}
