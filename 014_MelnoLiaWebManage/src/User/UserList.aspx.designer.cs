namespace MelnoLia.Web.Manage.User
{
    public partial class UserList
    {
        protected global::System.Web.UI.WebControls.Repeater R1;
    }
}
