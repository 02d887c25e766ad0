namespace MelnoLia.Model.CMS.Build
{
    /// <summary>
    /// 创建基本信息
    /// </summary>
    public class BuildPhotoClass
    {
        /// <summary>
        /// 模型
        /// </summary>
        public dorbefen_PhotoClass PhotoClass;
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
    /// <summary>
    /// 创建基本信息
    /// </summary>
    public class BuildArticle
    {
        /// <summary>
        /// 模型
        /// </summary>
        public dorbefen_Article Article;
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
