namespace MelnoLia.Web.Manage
{
    public partial class Login
    {
        protected global::System.Web.UI.HtmlControls.HtmlImage Img1;
    }
}
