namespace MelnoLia.Web.Manage.FromInit
{
    public partial class froi_list
    {
        protected global::System.Web.UI.WebControls.Repeater R1;
    }
}
