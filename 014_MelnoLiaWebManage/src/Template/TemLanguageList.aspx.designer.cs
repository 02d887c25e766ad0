namespace MelnoLia.Web.Manage.Template
{
    public partial class TemLanguageList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.TextBox txtKeyword;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.GridView gridView;
        protected global::System.Web.UI.WebControls.Button btnDelete;
    }
}
