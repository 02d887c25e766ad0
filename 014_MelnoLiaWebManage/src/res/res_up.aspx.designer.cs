namespace MelnoLia.Web.Manage.res
{
    public partial class res_up
    {
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.HiddenField H_url;
    }
}
