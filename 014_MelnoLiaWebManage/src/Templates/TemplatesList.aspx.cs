/*
 * Lists template groups on the first load by binding R1 to the result of a DbHelperSQL.Query over
 * dorbefen_TemplateGroup.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Utility;
using MelnoLia.Basic;
using MelnoLia.Web.UI;
namespace MelnoLia.Web.Manage.Templates {
	/// <summary>
	/// TemplatesList 的摘要说明
	/// </summary>
	public partial class TemplatesList : ManageBasicPage {
		protected void Page_Load(object sender, EventArgs e) {
			if (!IsPostBack) {
				InitView();
			}
		}

		/// <summary>
		/// 界面初始化
		/// </summary>
		protected void InitView() {
			// At most 100 groups are shown, those with the highest Id first; older groups beyond
			// that are not listed.
			string sql = "select top 100 * from dorbefen_TemplateGroup order by Id desc ";
			R1.DataSource = DbHelperSQL.Query(sql);
			R1.DataBind();
		}
		
	}
}
