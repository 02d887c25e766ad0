namespace MelnoLia.Web.Manage.Templates {
	public partial class Info {
		protected global::System.Web.UI.WebControls.Label lblID;
		protected global::System.Web.UI.WebControls.Label lblGuid;
		protected global::System.Web.UI.WebControls.Label lblName;
		protected global::System.Web.UI.WebControls.Label lblOfficialTemplate;
		protected global::System.Web.UI.WebControls.Label lblAuthen;
		protected global::System.Web.UI.WebControls.Label lblAuthor;
		protected global::System.Web.UI.WebControls.Label lblDownUrl;
		protected global::System.Web.UI.WebControls.Label lblHttpUrl;
		protected global::System.Web.UI.WebControls.Label lblConPic;
		protected global::System.Web.UI.WebControls.Label lblPic;
		protected global::System.Web.UI.WebControls.Label lblCon;
		protected global::System.Web.UI.WebControls.Label lblIsUse;
		protected global::System.Web.UI.WebControls.Label lblAddTime;
		protected global::System.Web.UI.WebControls.Label lblUpTime;
	}
}
