namespace MelnoLia.Web.Manage.Templates {
	public partial class TemplatesList {
		protected global::System.Web.UI.WebControls.Repeater R1;
	}
}
