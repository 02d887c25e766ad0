/*
 * Shows a template by number. It looks up the row for tid, maps its tem_FilePath under the site
 * root, runs the file through ParseHTML.GetTemToParse with a BodyInfo whose key fields are set to
 * fixed values, and writes the result directly into the response. Nothing is written when tid is
 * missing or matches no row.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Utility;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.CMS;
using MelnoLia.Parse;
using MelnoLia.Config;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage.Template
{
    public partial class ViewTemplate : System.Web.UI.Page
    {
      MelnoLia.BLL.dorbefen_Template bll_tem=new MelnoLia.BLL.dorbefen_Template();
        MelnoLia.Model.dorbefen_Template m_tem = new MelnoLia.Model.dorbefen_Template();
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] tid ={ "tid" };
            if (xytools.url_existNoData(tid))
            {
                m_tem = bll_tem.GetModel(int.Parse(xytools.url_get("tid")));
                if (m_tem != null) {
                    BodyInfo bodyinfo = new BodyInfo();
                    bodyinfo.key_id = "0";
                    bodyinfo.key_table = "";
                    string path = Server.MapPath("~/" + m_tem.tem_FilePath);
                   Response.Write(MelnoLia.Parse.ParseHTML.GetTemToParse(path, bodyinfo));
                }
            }
        }
    }
}
