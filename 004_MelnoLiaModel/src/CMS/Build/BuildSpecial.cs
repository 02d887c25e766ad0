namespace MelnoLia.Model.CMS.Build
{
    /// <summary>
    /// 专题生成时数据列表json
    /// </summary>
    public class BuildSpecial
    {
       /// <summary>
       /// This is a public field, not a property, and it starts as null. Generation code must
       /// assign it before reading the special's data.
       /// </summary>
       public dorbefen_Special Special;
        /// <summary>
        /// 封面生成文件夹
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
