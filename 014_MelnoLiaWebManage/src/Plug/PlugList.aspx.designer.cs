namespace MelnoLia.Web.Manage.Plug
{
    public partial class PlugList
    {
        protected global::System.Web.UI.WebControls.Repeater repList;
    }
}
