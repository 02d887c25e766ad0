namespace MelnoLia.Web.Manage.user {
    
    
    public partial class UsersInfo {
        
        /// <summary>
        /// R1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Repeater R1;
    }
}
