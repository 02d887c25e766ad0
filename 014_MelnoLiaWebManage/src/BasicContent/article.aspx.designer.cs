namespace MelnoLia.Web.Manage.basiccontent
{
    public partial class article
    {
        protected global::System.Web.UI.WebControls.Repeater R1;
    }
}
