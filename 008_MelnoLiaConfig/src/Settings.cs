/*
 * Holds shared constants and a lookup from eight table names to view names ending in Lang. It also
 * holds nested defaults for tag paging options, which match TagSql's initial PageShowFL and
 * PageShowGo.
 */
using System.Collections.Generic;
using System.Web;

namespace MelnoLia.Config
{
    public class Settings
    {
        public const string RepgoReplace = "*";

        private Dictionary<string, string> _tablelanguage = new Dictionary<string, string>();
        /// <summary>
        /// Private, so instances only come from TableLanguage; each one fills its own dictionary.
        /// </summary>
        private Settings()
        {
            _tablelanguage.Add("dorbefen_Article", "dorbefen_ViewsArticleLang");
            _tablelanguage.Add("dorbefen_CustomClass", "dorbefen_ViewCustomClassLang");
            _tablelanguage.Add("dorbefen_PhotoClass", "dorbefen_ViewPhotoClassLang");
            _tablelanguage.Add("dorbefen_Video", "dorbefen_ViewVideoLang");
            _tablelanguage.Add("dorbefen_Soft", "dorbefen_ViewSoftLang");
            _tablelanguage.Add("dorbefen_SinglePage", "dorbefen_ViewSingPageLang");
            _tablelanguage.Add("dorbefen_Photo", "dorbefen_ViewPhotoLang");
            _tablelanguage.Add("dorbefen_ViewArticleList", "dorbefen_ViewArticleListLang");
        }
        /// <summary>
        /// Every read builds a new Settings and returns its fresh dictionary, so a caller can
        /// change the result without affecting later reads; indexing with an unlisted table name
        /// throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<string, string> TableLanguage
        {
            get { return (new Settings())._tablelanguage; }

        }
        /// <summary>
        /// 标签参数默认值
        /// </summary>
        public class TagSqlDefault
        {
            /// <summary>
            /// 显示翻页链接
            /// </summary>
            public const string PageShowFL = "1";
            /// <summary>
            /// 显示GOTO跳转
            /// </summary>
            public const string PageShowGo = "0";
            /// <summary>
            ///  GO文本
            /// </summary>
            public const string PageShowGoText = "GO";
        }


    }
}
