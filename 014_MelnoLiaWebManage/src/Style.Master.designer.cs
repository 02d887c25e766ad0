namespace MelnoLia.Web.Manage
{
    public partial class Style
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder planHead;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder leftContent;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder rightContent;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder bottomContent;
    }
}
