namespace MelnoLia.Web.Manage.BasicContent
{
    public partial class Special_Add
    {
        protected global::System.Web.UI.WebControls.PlaceHolder pLanguage;

        protected global::System.Web.UI.WebControls.PlaceHolder pRes;
    }
}
