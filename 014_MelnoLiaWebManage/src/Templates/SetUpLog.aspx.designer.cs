namespace MelnoLia.Web.Manage.Templates {
	public partial class SetUpLog {
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;
		protected global::System.Web.UI.WebControls.TextBox TextBox1;
	}
}
