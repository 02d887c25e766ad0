namespace MelnoLia.Web.Manage.Plug
{
    public partial class PlugModify
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm f2;
        protected global::System.Web.UI.WebControls.Label lblId;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.HiddenField hidPlugId;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList_MenuTreeId;
        protected global::System.Web.UI.WebControls.TextBox txtChainedAddress;
        protected global::System.Web.UI.WebControls.TextBox txtSort;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
