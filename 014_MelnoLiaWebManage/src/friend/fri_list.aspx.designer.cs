namespace MelnoLia.Web.Manage.friend
{
    public partial class fri_list
    {
        protected global::System.Web.UI.WebControls.Repeater R1;
    }
}
