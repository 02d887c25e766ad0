namespace MelnoLia.Web.Manage.tag
{
    public partial class tag_list
    {
        protected global::System.Web.UI.WebControls.Repeater R1;
    }
}
