/*
 * Copies the raw "id" query value into tid on every request, including postbacks, without
 * converting it to a number. Before Page_Load runs, tid holds "0".
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Utility;
using MelnoLia.Basic;
using MelnoLia.Web.UI;
namespace MelnoLia.Web.Manage.Templates {
    /// <summary>
	/// TemplatesFileList 的摘要说明
    /// </summary>
	public partial class TemplatesFileList : ManageBasicPage {
		public String tid = "0";
		protected void Page_Load(object sender, EventArgs e) {
			tid = xytools.url_get("id");
		}
    }
}
