namespace MelnoLia.Web.Manage.Col
{
    public partial class SelectTemplate
    {
        protected global::System.Web.UI.WebControls.Repeater R1;
    }
}
