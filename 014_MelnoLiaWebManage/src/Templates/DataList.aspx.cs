/*
 * Lists the template mappings of one template group, whose id comes from the query string "id".
 * InitView loads the data templates with TemplateProjectId=0 into DataTemplate. It then binds R1
 * to the dorbefen_Template rows whose GroupGuid is that group's Guid. GetDataTemplate turns a
 * stored data template id into its name using that table.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MelnoLia.Utility;
using MelnoLia.Basic;
using MelnoLia.Web.UI;
namespace MelnoLia.Web.Manage.Templates {
    /// <summary>
	/// DataList 的摘要说明
    /// </summary>
	public partial class DataList : ManageBasicPage {
		public int tid = 0;
		/// <summary>
		/// Filled only on the first load, so on a postback it stays an empty table.
		/// </summary>
		public DataTable DataTemplate = new DataTable();
		protected void Page_Load(object sender, EventArgs e) {
			if (!IsPostBack) {
				InitView();
			}
		}

		/// <summary>
		/// 界面初始化
		/// </summary>
		protected void InitView() {
			tid = SafeConvert.ToInt(xytools.url_get("id"));
			try {
				// If the load fails, the error is swallowed and DataTemplate stays empty, so
				// GetDataTemplate returns an empty string for every id.
				DataTemplate = new Basic.BLL.dorbefen_DataTemplate().GetList(string.Format(" TemplateProjectId=0 ")).Tables[0];
			} catch {
			
			}
			// The subquery maps the numeric group Id to its Guid, because template rows link to
			// their group by GroupGuid.
			R1.DataSource = new Basic.BLL.dorbefen_Template().GetList(string.Format(" GroupGuid=(select Guid from dorbefen_TemplateGroup where Id={0}) ", tid));
			R1.DataBind();
			Basic.BLL.dorbefen_Template bll = new Basic.BLL.dorbefen_Template();
			Data.Model.dorbefen_Template model = bll.GetModel(tid);
		}

		public string GetDataTemplate(string did) {
			string DataName = string.Empty;
			// An empty, null or "0" id returns an empty string without a lookup; for "5" it
			// returns the TemplateName of the first row with TemplateId=5.
			if (!string.IsNullOrEmpty(did) && did != "0") {
				DataRow[] DataRow = DataTemplate.Select(string.Format(" TemplateId={0} ", did));
				if (DataRow.Length > 0) {
					DataName = Utility.SafeConvert.ToString(DataRow[0]["TemplateName"]);
				}
			}
			return DataName;
		}
	}
}
