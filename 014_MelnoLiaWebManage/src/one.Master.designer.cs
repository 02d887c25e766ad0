namespace MelnoLia.Web.Manage
{
    public partial class One
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder planHead;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ulMentTree;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ulNavBottom;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder leftContent;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder rightContent;
    }
}
