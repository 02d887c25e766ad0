namespace MelnoLia.Web.Manage.Plug
{
    public partial class PlugAdmin
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tbody_cell;
    }
}
