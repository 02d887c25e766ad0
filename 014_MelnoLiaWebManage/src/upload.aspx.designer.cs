namespace MelnoLia.Web.Manage
{
    public partial class upload
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm frmUpload;

        protected global::System.Web.UI.HtmlControls.HtmlInputFile file1;
    }
}
