namespace MelnoLia.Web.Manage.template
{
    public partial class tem_list
    {
        protected global::System.Web.UI.WebControls.Repeater R1;
    }
}
