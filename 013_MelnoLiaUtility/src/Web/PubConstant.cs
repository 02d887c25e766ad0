namespace MelnoLia.Utility.Web
{
    /// <summary>
    /// 公共常量
    /// </summary>
    public static class PubConstant
    {
        /// <summary>
        /// 资源编辑项类型
        /// </summary>
        public enum ItemType
        {
            Text = 1,
            Area = 2,
            File = 3,
            ConArea = 4,
            CustomText = 5,
            RowId = 6
        }

        /// <summary>
        /// 语言 (与 MelnoLia.Config.Language 的编号相同)
        /// </summary>
        public enum LanguageType
        {
            ZhCN = 1,
            ZhTW = 2,
            English = 3,
            Japan = 4,
            Korea = 5
        }
    }
}
