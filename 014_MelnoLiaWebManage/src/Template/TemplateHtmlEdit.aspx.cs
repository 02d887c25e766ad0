/*
 * Edits a template file on disk through a text box. On the first request the template named by
 * "tid" is loaded, its stored path is mapped to a physical path, and that path is kept in hid_path
 * before the file is read with the configured encoding. The save and reset handlers read only
 * hid_path, so they depend on the path stored during the first load surviving the postback.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelnoLia.Utility;
using MelnoLia.CMS;
using System.IO;
using System.Text;
using MelnoLia.Parse;
using static MelnoLia.Parse.BodyInfo.Repeate;
using MelnoLia.Parse.Rule;
using MelnoLia.Config;
using MelnoLia.Model.CMS;
using MelnoLia.Model;
using MelnoLia.BLL;
namespace MelnoLia.Web.Manage.Template
{
    public partial class TemplateHtmlEdit : System.Web.UI.Page
    {

        /// <summary>
        /// Stays empty when tid is missing or unknown. File.Exists("") is false, so that case leads
        /// to the alert and redirect.
        /// </summary>
        public string FilePath = string.Empty;
        protected string ShowPath = string.Empty;
        protected string FileName = string.Empty;
        MelnoLia.BLL.dorbefen_Template bllTemplate = new MelnoLia.BLL.dorbefen_Template();
        MelnoLia.Model.dorbefen_Template mTemplate = new MelnoLia.Model.dorbefen_Template();
        protected static string SkipPageUrl = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack) {
                if (xytools.url_get("tid") != "")
                {
                    mTemplate = bllTemplate.GetModel(int.Parse(xytools.url_get("tid")));
                    if (mTemplate != null)
                    {
                        // The stored path is prefixed with "~" before MapPath, e.g.
                        // "/tpl/index.html" becomes "~/tpl/index.html" under the application root.
                        FilePath = Server.MapPath(string.Format("~{0}",mTemplate.tem_FilePath.ToString()));
                        hid_path.Value = FilePath;
                        FileName = Path.GetFileName(FilePath);
                        ShowPath = FilePath;
                    }
                }
                if (File.Exists(FilePath))
                {
                    using (StreamReader sr = new System.IO.StreamReader(FilePath, System.Text.Encoding.GetEncoding(MelnoLia.Config.Basic.Encoding)))
                    {
                        string strAll = sr.ReadToEnd();
                        sr.Close();
                        textContentHtml.Text = strAll;
                    }
                }
                else
                {
                    xytools.web_alert_new_url("模板文件不存在,请修改文件路径","tem_list.aspx");
                }

          }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Any exception while writing is swallowed, so a failed save shows no message and does
            // not redirect.
            try
            {
                StringBuilder sb = new StringBuilder(textContentHtml.Text.ToString());
                // Passing false overwrites the file instead of appending to it. Using the same
                // encoding as the load keeps characters intact across a round trip.
                StreamWriter sw = new StreamWriter(hid_path.Value.ToString(), false, System.Text.Encoding.GetEncoding(MelnoLia.Config.Basic.Encoding));
                sw.Write(sb.ToString());
                sw.Flush();
                sw.Close();
                xytools.web_alert_new_url("已更新","tem_list.aspx");
            }
            catch { }
        }
      
        protected void btnReset_Click(object sender, EventArgs e)
        {
            // Rereads the file from disk, which discards unsaved edits. If the file is gone, the
            // text box keeps its current text.
            string resetPath = hid_path.Value;
            if (File.Exists(resetPath))
            {
                StreamReader sr = new StreamReader(resetPath, System.Text.Encoding.GetEncoding(MelnoLia.Config.Basic.Encoding));
                string strAll = sr.ReadToEnd();
                sr.Close();
                textContentHtml.Text = strAll;
            }

        }


    }

}
