/*
 * Same public-field layout as BuildArticle, carrying a dorbefen_Content in the lowercase content
 * field.
 */
namespace MelnoLia.Data.Build
{
    public class BuildContent
    {
        public MelnoLia.Data.Model.dorbefen_Content content;
        public string CreateFolder;
        public string CreateHtml;
        public string Template;
        public string HtmlBody;
    }
}
