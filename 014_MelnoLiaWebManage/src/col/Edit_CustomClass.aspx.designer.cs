namespace MelnoLia.Web.Manage.Col
{
    public partial class Edit_CustomClass
    {
        protected global::System.Web.UI.WebControls.PlaceHolder phLang;
    }
}
