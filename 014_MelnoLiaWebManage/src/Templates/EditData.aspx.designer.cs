namespace MelnoLia.Web.Manage.Templates {
	public partial class EditData {
		protected global::System.Web.UI.HtmlControls.HtmlForm f2;
		protected global::System.Web.UI.WebControls.HiddenField hidGuid;
		protected global::System.Web.UI.WebControls.HiddenField hidId;
		protected global::System.Web.UI.WebControls.HiddenField hidTId;
		protected global::System.Web.UI.WebControls.TextBox txtAcon;
		protected global::System.Web.UI.WebControls.TextBox txtCon;
		protected global::System.Web.UI.WebControls.TextBox txtFilePath;
		protected global::System.Web.UI.WebControls.DropDownList DropDownList_ConTable;
		protected global::System.Web.UI.WebControls.DropDownList DropDownList_Content;
		protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList_TYPE;
		protected global::System.Web.UI.WebControls.Button Button1;
		protected global::System.Web.UI.WebControls.Button Button2;
	}
}
