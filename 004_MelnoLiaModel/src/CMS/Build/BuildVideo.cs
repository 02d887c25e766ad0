namespace MelnoLia.Model.CMS.Build
{
    /// <summary>
    /// Video封面生成传递参数
    /// </summary>
    public class BuildVideo
    {
       /// <summary>
       /// This is a public field that starts as null. Set it before generating the video cover.
       /// </summary>
       public dorbefen_Video Video;
        /// <summary>
        /// 生成文件夹
        /// </summary>
        public string CreateFolder;
        /// <summary>
        /// 生成Html文件
        /// </summary>
        public string CreateHtml;
        /// <summary>
        /// 模板
        /// </summary>
        public string Template;
        /// <summary>
        /// 内容页模板
        /// </summary>
        public string HtmlBody;
    }
}
