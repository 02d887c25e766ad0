namespace MelnoLia.Web.Manage.tag
{
    public partial class tag_edit
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txt_tag_name;

        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
