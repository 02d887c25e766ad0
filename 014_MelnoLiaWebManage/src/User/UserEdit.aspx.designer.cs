namespace MelnoLia.Web.Manage.User
{
    public partial class UserEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlTableRow truserid;
    }
}
