/*
 * Returns a JavaScript snippet that fills a page element with a view count. It needs both
 * key_table and key_id in the query and writes nothing if either is missing. Only dorbefen_article
 * looks up a count through ArticleServer.GetViews; the other listed tables and any unknown table
 * keep the default "1".
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Basic;
using MelnoLia.Basic.BLL;
using MelnoLia.Data.Model;
using MelnoLia.Utility;
namespace MelnoLia.Web.Call
{
    public partial class upViews : System.Web.UI.Page
    {
        private MelnoLia.Basic.BLL.dorbefen_SinglePage _singlepage;
        private MelnoLia.Basic.BLL.dorbefen_Article _article;

        protected void Page_Load(object sender, EventArgs e)
        {
            string[] array = {"key_table","key_id" };
            string strViews = "1";
            if (xytools.url_exist(array))
            {
                // 0 is passed to StringToInt as the fallback argument for a key_id that does not
                // convert.
                int nKeyid = xytools.StringToInt(xytools.url_get("key_id"), 0);
                 
                // The table name is lower-cased first, so matching against these lower-case labels
                // ignores the case used in the query.
                switch (xytools.url_get("key_table").ToLower())
                {
                    case "dorbefen_singlepage":
                        break;
                    case "dorbefen_article":
                        strViews = ArticleServer.GetViews(nKeyid);
                        break;
                    case "dorbefen_soft":
                        break;
                    case "dorbefen_photoclass"://图片分类
                        break;
                    case "dorbefen_video":
                        break;
                    case "dorbefen_special":
                        break;
                }
                StringBuilder sb = new StringBuilder();
                sb.Append("function setviews(){");
                // Without ele, the emitted function has an empty body but is still called.
                if (!string.IsNullOrEmpty(xytools.url_get("ele")))
                {
                    // ele goes inside a double-quoted script string, so it is
                    // JavaScript-string-encoded; strViews is inserted as it is between single
                    // quotes.
                    sb.Append("document.getElementById(\""+HttpUtility.JavaScriptStringEncode(xytools.url_get("ele"))+"\").innerHTML='"+strViews+"';");
                }
                sb.Append("}");
                sb.Append("setviews();");
                xytools.write(sb.ToString());
            }
        }
    }
}
