namespace MelnoLia.Web.Manage.Templates {
	public partial class DataList {
		protected global::System.Web.UI.WebControls.Repeater R1;
	}
}
