namespace MelnoLia.Web.Manage.Content
{
    public partial class ArticleCreat
    {
        /// <summary>
        /// 多语言控件容器
        /// </summary>
        protected global::System.Web.UI.WebControls.PlaceHolder pLanguage;

        /// <summary>
        /// 资源控件容器
        /// </summary>
        protected global::System.Web.UI.WebControls.PlaceHolder pRes;
    }
}
