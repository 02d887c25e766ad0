namespace MelnoLia.Web.Manage.Content
{
    public partial class SinglePageList
    {
        /// <summary>
        /// 单页列表
        /// </summary>
        protected global::System.Web.UI.WebControls.Repeater R1;
    }
}
