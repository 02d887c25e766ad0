/*
 * Lets a manager add a template mapping to the template group whose id comes from the query string
 * "id". On the first load, InitView looks up that group and keeps its Guid and id in hidden
 * fields. It also fills the content dropdown from ContentServer.GetDT. Button1_Click reads the
 * form and requires a non-empty Acon and FilePath. It then saves a new dorbefen_Template with a
 * fresh lowercase Guid, linked to the group through hidGuid, and returns to DataList for the same
 * group id.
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
	/// AddData 的摘要说明
	/// </summary>
	public partial class AddData : ManageBasicPage {
		/// <summary>
		/// tid and guid are set only in InitView on the first load, so on a postback they hold
		/// their defaults, and Button1_Click reads hidGuid and hidTid instead.
		/// </summary>
		public int tid = 0;
		public String guid = String.Empty;
		protected void Page_Load(object sender, EventArgs e) {
			if (!Page.IsPostBack) {
				InitView();
			}
		}
		/// <summary>
		/// 界面初始化
		/// </summary>
		protected void InitView() {
			tid = SafeConvert.ToInt(xytools.url_get("id"));
			Basic.BLL.dorbefen_TemplateGroup gbll = new Basic.BLL.dorbefen_TemplateGroup();
			Data.Model.dorbefen_TemplateGroup group = gbll.GetModel(tid);
			this.guid = group.Guid;
			// The hidden fields carry the group Guid and id across the postback to Button1_Click.
			hidGuid.Value = this.guid;
			hidTid.Value = tid.ToString();
			// TemplateName is shown and TemplateId is posted, and Button1_Click stores that posted
			// value as DataTid.
			DropDownList_Content.DataSource = ContentServer.GetDT();
			this.DropDownList_Content.DataTextField = "TemplateName";
			this.DropDownList_Content.DataValueField = "TemplateId";
			this.DropDownList_Content.DataBind();
		}
		protected void Button1_Click(object sender, EventArgs e) {
			try {
				String Guid = System.Guid.NewGuid().ToString().ToLower();
				String Acon = txtAcon.Text;
				String Con = txtCon.Text;
				String FilePath = txtFilePath.Text;
				String ConTable = DropDownList_ConTable.SelectedValue;
				int TYPE = SafeConvert.ToInt(RadioButtonList_TYPE.SelectedValue.ToString());
				String GroupGuid = hidGuid.Value;
				// AddTime and UpTime share one DateTime.Now, so a new row starts with equal
				// timestamps.
				DateTime AddTime = DateTime.Now;
				DateTime UpTime = AddTime;
				if (String.IsNullOrEmpty(Acon)) {
					xytools.web_alert("作用名为空!");
					return;
				}
				if (String.IsNullOrEmpty(FilePath)) {
					xytools.web_alert("模板未选择!");
					return;
				}
				Data.Model.dorbefen_Template model = new Data.Model.dorbefen_Template();
				model.Guid = Guid;
				model.Acon = Acon;
				model.Con = Con;
				model.FilePath = FilePath;
				model.ConTable = ConTable;
				model.DataTid = SafeConvert.ToInt(DropDownList_Content.SelectedValue);
				model.TYPE = TYPE;
				model.GroupGuid = GroupGuid;
				model.AddTime = AddTime;
				model.UpTime = UpTime;
				Basic.BLL.dorbefen_Template bll = new Basic.BLL.dorbefen_Template();
				bll.Add(model);
				xytools.web_alert("已添加逻辑映射", "DataList.aspx?id=" + hidTid.Value.ToString());
			} catch {

				xytools.web_alert("服务器忙,请重试!");

			}

		}
	}
}
