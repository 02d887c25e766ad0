namespace MelnoLia.Web.Manage.Column
{
    public partial class ColumnCreate
    {
        /// <summary>
        /// 多语言控件容器
        /// </summary>
        protected global::System.Web.UI.WebControls.PlaceHolder phLang;
    }
}
