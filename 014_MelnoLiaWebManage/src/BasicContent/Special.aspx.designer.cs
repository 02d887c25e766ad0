namespace MelnoLia.Web.Manage.BasicContent
{
    public partial class Special
    {
        protected global::System.Web.UI.WebControls.Repeater R1;
    }
}
