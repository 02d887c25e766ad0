namespace MelnoLia.Web.Manage.Content {
    public partial class EditContent {
        protected global::System.Web.UI.WebControls.PlaceHolder pLanguage;
        protected global::System.Web.UI.WebControls.PlaceHolder pRes;
    }
}
