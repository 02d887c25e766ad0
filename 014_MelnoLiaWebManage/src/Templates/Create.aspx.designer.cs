namespace MelnoLia.Web.Manage.Templates {
	public partial class Create {
		protected global::System.Web.UI.HtmlControls.HtmlForm f2;
		protected global::System.Web.UI.WebControls.TextBox txtName;
		protected global::System.Web.UI.WebControls.TextBox txtAuthor;
		protected global::System.Web.UI.WebControls.TextBox txtDownUrl;
		protected global::System.Web.UI.WebControls.TextBox txtHttpUrl;
		protected global::System.Web.UI.WebControls.FileUpload txtConPic;
		protected global::System.Web.UI.WebControls.FileUpload txtPic;
		protected global::System.Web.UI.WebControls.TextBox txtCon;
	}
}
