namespace MelnoLia.Web.Manage.basiccontent
{
    public partial class soft_add
    {
        protected global::System.Web.UI.WebControls.PlaceHolder pLanguage;

        protected global::System.Web.UI.WebControls.PlaceHolder pRes;
    }
}
