namespace MelnoLia.Web.Manage.Content
{
    public partial class ContentType
    {
        protected global::System.Web.UI.WebControls.Repeater R1;
    }
}
