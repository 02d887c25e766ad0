namespace MelnoLia.Data.Build
{
    /// <summary>
    /// Same shape as BuildArticle, holding an dorbefen_CustomClass instead.
    /// </summary>
    public class BuildCustomClass
    {
        public MelnoLia.Data.Model.dorbefen_CustomClass CustomClass;
        public string CreateFolder;
        public string CreateHtml;
        public string Template;
        public string HtmlBody;
    }
}
