namespace MelnoLia.Model.CMS.Build
{
    /// <summary>
    /// 创建自定义页面实体类
    /// </summary>
    public class BuildCustomClass
    {
        /// <summary>
        /// 模型
        /// </summary>
        public dorbefen_CustomClass CustomClass;
        /// <summary>
        /// 创建文件夹
        /// </summary>
        public string CreateFolder;
        /// <summary>
        /// 创建Html
        /// </summary>
        public string CreateHtml;
        /// <summary>
        /// 模板
        /// </summary>
        public string Template;
        /// <summary>
        /// Html头
        /// </summary>
        public string HtmlBody;
    }
}
