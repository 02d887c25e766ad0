/*
 * Lists install packages, meaning dorbefen_SetUpPack rows with SetType=1, with the highest Id
 * first. GetIsSetUp turns a stored status code into a label.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Utility;
using MelnoLia.Basic;
using MelnoLia.Config;
using MelnoLia.Web.UI;
using MelnoLia.Utility.Web;
namespace MelnoLia.Web.Manage.Templates {
	/// <summary>
	/// TemplateInstallation 的摘要说明
	/// </summary>
	public partial class TemplateInstallation : ManageBasicPage {
		protected void Page_Load(object sender, EventArgs e) {
			if (!IsPostBack) {
				InitView();
			}
		}

		/// <summary>
		/// 界面初始化
		/// </summary>
		protected void InitView() {
			string sql = "select * from dorbefen_SetUpPack where SetType=1 order by Id desc ";
			R1.DataSource = DbHelperSQL.Query(sql);
			R1.DataBind();
		}


		public string GetIsSetUp(string type) {
			string retunType = string.Empty;
			// "0" gives 未安装, "1" gives 已安装 and "-1" gives 安装失败; any other value, including empty,
			// gives an empty string.
			if (type=="0"){
				retunType = "未安装";
			} else if (type == "1") {
				retunType = "已安装";
			} else if (type == "-1") {
				retunType = "安装失败";
			}
			return retunType;
		}
	}
}
