namespace MelnoLia.Web.Call
{
    public partial class ShowContent
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
