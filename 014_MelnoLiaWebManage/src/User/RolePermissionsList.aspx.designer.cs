namespace MelnoLia.Web.Manage.User
{
    public partial class RolePermissionsList
    {
        protected global::System.Web.UI.WebControls.Repeater R1;
    }
}
