namespace MelnoLia.Web.Manage.Templates {
	public partial class TemplateInstallation {
		protected global::System.Web.UI.WebControls.Repeater R1;
	}
}
