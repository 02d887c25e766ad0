namespace MelnoLia.Web.Manage.ext
{
    public partial class view_froi
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    }
}
