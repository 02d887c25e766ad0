namespace MelnoLia.Model.CMS.Build
{
    /// <summary>
    /// 软件封面生成传值
    /// </summary>
    public class BuildSoft
    {
       /// <summary>
       /// This is a public field that starts as null. Assign it before building the software cover.
       /// </summary>
       public dorbefen_Soft Soft;
        /// <summary>
        /// Index生成文件夹
        /// </summary>
        public string CreateFolder;
        /// <summary>
        /// 封面生成Html文件
        /// </summary>
        public string CreateHtml;
        /// <summary>
        /// 封面模板
        /// </summary>
        public string Template;
        /// <summary>
        /// 内容页模板
        /// </summary>
        public string HtmlBody;
    }
}
