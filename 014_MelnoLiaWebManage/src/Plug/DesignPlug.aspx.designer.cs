namespace MelnoLia.Web.Manage.Plug
{
    public partial class DesignPlug
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox PlugName;
        protected global::System.Web.UI.WebControls.HiddenField hidPlugId;
        protected global::System.Web.UI.WebControls.TextBox PlugNameEn;
        protected global::System.Web.UI.WebControls.Label plugLabel;
        protected global::System.Web.UI.WebControls.TextBox Author;
        protected global::System.Web.UI.WebControls.TextBox Con;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.FileUpload icon;
        protected global::System.Web.UI.WebControls.Label PlugGuid;
        protected global::System.Web.UI.WebControls.TextBox ApiCon;
        protected global::System.Web.UI.WebControls.RadioButtonList IsEdit;
        protected global::System.Web.UI.WebControls.TextBox DefaultPage;
        protected global::System.Web.UI.WebControls.TextBox HttpUrl;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
