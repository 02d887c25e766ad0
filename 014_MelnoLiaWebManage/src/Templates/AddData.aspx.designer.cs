namespace MelnoLia.Web.Manage.Templates {
	public partial class AddData {
		protected global::System.Web.UI.HtmlControls.HtmlForm f2;
		protected global::System.Web.UI.WebControls.HiddenField hidGuid;
		protected global::System.Web.UI.WebControls.HiddenField hidTid;
		protected global::System.Web.UI.WebControls.TextBox txtAcon;
		protected global::System.Web.UI.WebControls.TextBox txtCon;
		protected global::System.Web.UI.WebControls.TextBox txtFilePath;
		protected global::System.Web.UI.WebControls.DropDownList DropDownList_ConTable;
		protected global::System.Web.UI.WebControls.DropDownList DropDownList_Content;
		protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList_TYPE;
		protected global::System.Web.UI.WebControls.Button Button1;
	}
}
