/*
 * Edits or deletes one template mapping of a template group. On the first load, action=del hides
 * the page and runs Del, which deletes the mapping given by "id" and returns to DataList for
 * "tid". With no action, InitView runs instead. InitView stores the group Guid, mapping id and
 * group id in hidden fields, fills the content dropdown, and loads the mapping into the form.
 * Button1_Click reloads the mapping by hidId, copies the form values onto it and saves it with
 * Update. Button2_Click returns to the list.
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
	/// EditData 的摘要说明
	/// </summary>
	public partial class EditData : ManageBasicPage {
		public int tid = 0;
		public int id = 0;
		public String guid = String.Empty;
		protected void Page_Load(object sender, EventArgs e) {
			if (!Page.IsPostBack) {
				// Only "del" is handled; any other non-empty action skips both Del and InitView,
				// so the form stays unfilled.
				string Type = xytools.url_get("action");
				if (!String.IsNullOrEmpty(Type)) {
					//如果存在Type
					if (Type == "del") {
						// Hiding the page keeps the form from rendering while Del runs.
						Page.Visible = false;
						Del();
					}
				} else {
					InitView();
				}
			}
		}
		/// <summary>
		/// 删除模板文件
		/// </summary>
		protected void Del() {
			try {
				// Del reads its own local id and tid, which hide the fields of the same names, so
				// the fields stay 0 on this path.
				int id = SafeConvert.ToInt(xytools.url_get("id"));
				int tid = SafeConvert.ToInt(xytools.url_get("tid"));
				Basic.BLL.dorbefen_Template tbll = new Basic.BLL.dorbefen_Template();
				tbll.Delete(id);
				xytools.web_alert_new_url("已删除!", "DataList.aspx?id=" + (tid).ToString());
			} catch {
				xytools.web_alert("删除失败");

			}
		}
		/// <summary>
		/// 界面初始化
		/// </summary>
		protected void InitView() {
			tid = SafeConvert.ToInt(xytools.url_get("tid"));
			id = SafeConvert.ToInt(xytools.url_get("id"));
			Basic.BLL.dorbefen_TemplateGroup gbll = new Basic.BLL.dorbefen_TemplateGroup();
			Data.Model.dorbefen_TemplateGroup group = gbll.GetModel(tid);
			this.guid = group.Guid;
			hidGuid.Value = this.guid;
			hidId.Value = id.ToString();
			hidTId.Value = tid.ToString();

			DropDownList_Content.DataSource = ContentServer.GetDT();
			this.DropDownList_Content.DataTextField = "TemplateName";
			this.DropDownList_Content.DataValueField = "TemplateId";
			this.DropDownList_Content.DataBind();

			Data.Model.dorbefen_Template data_template = new Basic.BLL.dorbefen_Template().GetModel(id);
			txtAcon.Text = data_template.Acon;
			txtCon.Text = data_template.Con;
			txtFilePath.Text = data_template.FilePath;
			DropDownList_ConTable.SelectedValue = data_template.ConTable;
			// For a ConTable of "x,7" the split gives two parts, so the content dropdown selects
			// 7; a single value leaves that dropdown unchanged.
			if (data_template.ConTable.Split(',').Length > 1) {
				DropDownList_Content.SelectedValue = data_template.ConTable.Split(',')[1];
			}
			RadioButtonList_TYPE.SelectedValue = data_template.TYPE.ToString();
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


				// The saved row is fetched again by hidId, so any fields the form does not set
				// keep their stored values when Update runs.
				model = new Basic.BLL.dorbefen_Template().GetModel(SafeConvert.ToInt(hidId.Value));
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
				bll.Update(model);
				xytools.web_alert("已更新逻辑映射", "DataList.aspx?id=" + hidTId.Value.ToString());

			} catch {

				xytools.web_alert("服务器忙,请重试!");

			}

		}
		protected void Button2_Click(object sender, EventArgs e) {
			// Uses hidTId because tid is set only in InitView on the first load.
			Response.Redirect("DataList.aspx?id=" + hidTId.Value.ToString());
		}
	}
}
