namespace MelnoLia.Web.Manage.Plug
{
    public partial class GenerateCode
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form2;
        protected global::System.Web.UI.WebControls.HiddenField hidPlug;
        protected global::System.Web.UI.WebControls.HiddenField hidPlugId;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_AccountId;
        protected global::System.Web.UI.WebControls.ListBox ListBox_Tables;
        protected global::System.Web.UI.WebControls.ListBox ListBox_SelectTables;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_SelectTables;
    }
}
