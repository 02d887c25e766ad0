/*
 * Edits one template file on disk as plain text. On first load, the template row named by tid
 * gives a site-relative path, which is mapped to a physical path, read as gb2312 and shown in
 * textContentHtml. The physical path is also put in the hid_path hidden field, because the save
 * and reset postbacks read it from there rather than looking up tid again. Save overwrites the
 * file with the textbox contents and redirects to tem_list.aspx. Reset reloads the file into the
 * textbox.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Utility;
using MelnoLia.BLL;
using MelnoLia.Model;
using System.Text;
using System.IO;

namespace MelnoLia.Web.Manage.Template
{
    public partial class TemplateHtmlEdit : System.Web.UI.Page
    {
        public string FilePath = string.Empty;
        protected string ShowPath = string.Empty, FileName = string.Empty;
        protected static string SkipPageUrl = string.Empty;
        private MelnoLia.BLL.dorbefen_Template bllTemplate = new MelnoLia.BLL.dorbefen_Template();
        private MelnoLia.Model.dorbefen_Template mTemplate = new MelnoLia.Model.dorbefen_Template();

        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (xytools.url_get("tid") != "")
                {
                    mTemplate = bllTemplate.GetModel(int.Parse(xytools.url_get("tid")));
                    if (mTemplate != null)
                    {
                        // tem_FilePath is prefixed with ~ before mapping, so it is expected to be
                        // a rooted site path such as /skin/index.html.
                        this.FilePath = Server.MapPath(string.Format("~{0}", mTemplate.tem_FilePath.ToString()));
                        hid_path.Value = this.FilePath;
                        this.FileName = Path.GetFileName(this.FilePath);
                        this.ShowPath = this.FilePath;
                    }
                }
                // The same gb2312 encoding is used here, in save and in reset, so bytes round-trip
                // unchanged for text that gb2312 can encode.
                System.IO.StreamReader sr = new System.IO.StreamReader(this.FilePath, Encoding.GetEncoding("gb2312"));
                string content = sr.ReadToEnd();
                sr.Close();
                textContentHtml.Text = content;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            
            try
            {
                StringBuilder content = new StringBuilder(textContentHtml.Text.ToString());
                // false means the file is truncated and rewritten, not appended to.
                System.IO.StreamWriter sw = new StreamWriter(hid_path.Value.ToString(), false, System.Text.Encoding.GetEncoding("gb2312"));
                sw.Write(content.ToString());
                sw.Flush();
                sw.Close();
                // On an exception the catch ends the handler without this redirect.
                xytools.web_alert_new_url("已更新", "tem_list.aspx"); 
            }
            catch { }
        }

        /// <summary>
        ///重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnReset_Click(object sender, EventArgs e)
        {
            // Reads the stored path again and discards unsaved edits in the textbox.
            System.IO.StreamReader sr = new System.IO.StreamReader(hid_path.Value.ToString(), Encoding.GetEncoding("gb2312"));
            string content = sr.ReadToEnd();
            sr.Close();
            textContentHtml.Text = content;
        }
    }
}
