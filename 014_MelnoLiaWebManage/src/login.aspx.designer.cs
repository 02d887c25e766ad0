namespace MelnoLia.Web.Manage
{
    public partial class login1
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox txtusername;

        protected global::System.Web.UI.WebControls.TextBox txtpassword;

        protected global::System.Web.UI.WebControls.TextBox txtverifycode;

        protected global::System.Web.UI.HtmlControls.HtmlImage Img1;

        protected global::System.Web.UI.WebControls.Label lblerr;

        protected global::System.Web.UI.WebControls.ImageButton btnLogin;
    }
}
