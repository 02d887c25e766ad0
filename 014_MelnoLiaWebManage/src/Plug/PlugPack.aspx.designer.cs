namespace MelnoLia.Web.Manage.Plug
{
    public partial class PlugPack
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm f2;
    }
}
