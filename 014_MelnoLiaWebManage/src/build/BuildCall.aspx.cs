/*
 * Reads the table name and list id that tell the markup which static page to build, and exposes
 * them as public fields.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using MelnoLia.CMS;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.Build
{
    /// <summary>
    /// 负责建立页面的静态html
    /// </summary>
    public partial class BuildCall : UI.ManagePagebasic
    {
        /// <summary>
        /// Stays empty unless the key_table and listid check passes.
        /// </summary>
        public string strTable = string.Empty;//用来判定该建设那个文档的静态页面
        public string strListId = string.Empty;//用来判定该建设那个ID的静态页面
        
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] urlparam = new string[] { "key_table" ,"listid"};
            // Both values are set together, so the markup sees either both or neither.
            if (xytools.url_existNoData(urlparam))
            {
                strTable = xytools.url_get("key_table");
                strListId = xytools.url_get("listid");            
            }
        }
    }
}
