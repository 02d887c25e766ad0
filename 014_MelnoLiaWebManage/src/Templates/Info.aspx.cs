/*
 * Shows every stored field of one template group, chosen by the query string "id", in read-only
 * labels on the first load. Flags are turned into text by comparing their string form:
 * OfficialTemplate "1" shows as 官方, Authen "1" as 认证, and IsUse "0" as 未启用. Any other value, such
 * as 2, gets the opposite label.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Utility;
using MelnoLia.Basic;
namespace MelnoLia.Web.Manage.Templates {
	/// <summary>
	/// Info 的摘要说明
	/// </summary>
	public partial class Info : System.Web.UI.Page {
		public int ID = 0;

		protected void Page_Load(object sender, EventArgs e) {
			if (!IsPostBack) {
				InitView();
			}
		}

		/// <summary>
		/// 界面初始化
		/// </summary>
		protected void InitView() {
			ID = SafeConvert.ToInt(xytools.url_get("id"));
			Basic.BLL.dorbefen_TemplateGroup bll = new Basic.BLL.dorbefen_TemplateGroup();
			Data.Model.dorbefen_TemplateGroup model = bll.GetModel(ID);
			lblID.Text = model.ID.ToString();
			lblGuid.Text = model.Guid;
			lblName.Text = model.Name;
			lblOfficialTemplate.Text = (model.OfficialTemplate.ToString()=="1"?"官方":"非官方");
			lblAuthen.Text = (model.Authen.ToString()=="1"?"认证":"未认证");
			lblAuthor.Text = model.Author;
			lblDownUrl.Text = model.DownUrl;
			lblHttpUrl.Text = model.HttpUrl;
			lblConPic.Text = model.ConPic;
			lblPic.Text = model.Pic;
			lblCon.Text = model.Con;
			lblIsUse.Text = (model.IsUse.ToString()=="0"?"未启用":"启用");
			lblAddTime.Text = model.AddTime.ToString();
			lblUpTime.Text = model.UpTime.ToString();
		}
	}
}
