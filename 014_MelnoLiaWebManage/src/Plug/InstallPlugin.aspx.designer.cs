namespace MelnoLia.Web.Manage.Plug
{
    public partial class InstallPlugin
    {
        protected global::System.Web.UI.WebControls.Repeater R1;
    }
}
