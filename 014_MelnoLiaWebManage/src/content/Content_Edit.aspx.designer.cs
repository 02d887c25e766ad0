namespace MelnoLia.Web.Manage.Content
{
    public partial class Content_Edit
    {
        protected global::System.Web.UI.WebControls.PlaceHolder phContent;
        protected global::System.Web.UI.WebControls.PlaceHolder pLanguage;
        protected global::System.Web.UI.WebControls.PlaceHolder pRes;
    }
}
