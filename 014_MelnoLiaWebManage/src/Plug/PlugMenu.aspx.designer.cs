namespace MelnoLia.Web.Manage.Plug
{
    public partial class PlugMenu
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tbody_cell;
    }
}
