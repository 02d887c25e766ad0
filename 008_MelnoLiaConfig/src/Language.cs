using System.Web;

namespace MelnoLia.Config
{
    #region 语言参数设置

    /// <summary>
    /// The numeric values start at 1, so default(Language), which is 0, matches no named member.
    /// </summary>
    public enum Language
    {
        Chinese = 1,
        TraditionalChinese = 2,
        English = 3,
        Japanese = 4,
        Korean = 5,
        Other = 6,
        // Short names the parser and the settings use for the same languages.
        CN = Chinese,
        ZH_CN = Chinese,
        CT = TraditionalChinese,
        EN = English,
        JT = Japanese,
        KR = Korean
    }
    #endregion
}
