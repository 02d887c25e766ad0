/*
 * Shows the ErrorLog of the dorbefen_SetUpPack row given by the query string "id" in a text box on
 * the first load.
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
	/// SetUpLog 的摘要说明
	/// </summary>
	public partial class SetUpLog : System.Web.UI.Page {
		/// <summary>
		/// Set only on the first load; postbacks leave it at 0.
		/// </summary>
		public int id = 0;
		protected void Page_Load(object sender, EventArgs e) {
			if (!IsPostBack) {
				InitView();
			}
		}
		protected void InitView() {
			id = SafeConvert.ToInt(xytools.url_get("id"));
			Data.Model.dorbefen_SetUpPack model = new Data.Model.dorbefen_SetUpPack();
			model = new Basic.BLL.dorbefen_SetUpPack().GetModel(id);
			this.TextBox1.Text = model.ErrorLog;
		}
	}
}
