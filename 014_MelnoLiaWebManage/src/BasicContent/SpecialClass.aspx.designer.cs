namespace MelnoLia.Web.Manage.BasicContent
{
    public partial class SpecialClass
    {
        protected global::System.Web.UI.WebControls.Repeater R1;
    }
}
