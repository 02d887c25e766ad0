namespace MelnoLia.Web.Manage.Template
{
    public partial class ViewTemplate
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
