/*
 * On the first load, builds one anchor per stored tag into FCHTML. Each anchor calls the client
 * function ins with the tag name and id. Postbacks leave FCHTML unset.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelnoLia.BLL;
using MelnoLia.Web.UI;
using MelnoLia.Parse;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.content
{
    public partial class tags_list : ManagePagebasic
    {
        dorbefen_Tag bll_Tag = new MelnoLia.BLL.dorbefen_Tag();
        MelnoLia.Model.dorbefen_Tag mdl_Tag = new MelnoLia.Model.dorbefen_Tag();

        public string FCHTML;


        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                StringBuilder str=new StringBuilder ();
                DataSet ds = bll_Tag.GetAllList();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // The name is JavaScript-string-encoded first and then HTML-encoded,
                        // because the browser decodes the onClick attribute before running it as
                        // script. The link text needs only HTML encoding.
                        str.Append("<a href='#' onClick=\"ins('" + HttpUtility.HtmlEncode(HttpUtility.JavaScriptStringEncode(ds.Tables[0].Rows[i]["tag_name"].ToString())) + "','" + ds.Tables[0].Rows[i]["tag_id"].ToString() + "');\">" + HttpUtility.HtmlEncode(ds.Tables[0].Rows[i]["tag_name"].ToString()) + "</a>");
                    }
                }
                FCHTML = str.ToString();
            }
        }
    }
}
