namespace MelnoLia.Web.Manage.Content
{
    public partial class ArticleList
    {
        protected global::System.Web.UI.WebControls.Repeater R1;
    }
}
