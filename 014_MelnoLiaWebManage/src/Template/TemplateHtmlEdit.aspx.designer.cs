namespace MelnoLia.Web.Manage.Template
{
    public partial class TemplateHtmlEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnReset;
        protected global::System.Web.UI.WebControls.HiddenField hid_path;
        protected global::System.Web.UI.WebControls.TextBox textContentHtml;
    }
}
