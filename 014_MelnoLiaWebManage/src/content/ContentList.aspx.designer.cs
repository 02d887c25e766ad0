namespace MelnoLia.Web.Manage.Content
{
    public partial class ContentList
    {
        protected global::System.Web.UI.WebControls.Repeater R1;
    }
}
