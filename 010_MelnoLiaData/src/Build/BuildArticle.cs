/*
 * Bundles a dorbefen_Article with four public strings; no logic sets or checks them.
 */
namespace MelnoLia.Data.Build
{
    public class BuildArticle
    {
        public Model.dorbefen_Article Article;
        public string CreateFolder;
        public string CreateHtml;
        public string Template;
        public string HtmlBody;
    }
}
