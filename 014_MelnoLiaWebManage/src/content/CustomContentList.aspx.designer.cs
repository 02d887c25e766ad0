namespace MelnoLia.Web.Manage.Content {
    public partial class CustomContentList {
        protected global::System.Web.UI.WebControls.Repeater repList;
    }
}
