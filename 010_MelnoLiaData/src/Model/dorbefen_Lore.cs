/*
 * Holds one content entry with an optional link as a serializable object. The properties only copy
 * values, so strings start null, lor_ID starts at 0 and lor_AddTime starts with no value.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model类信息
    /// </summary>
    [Serializable]
    public class dorbefen_Lore
    {
        public dorbefen_Lore()
        { }
        #region Model
        private int _lor_id;
        private string _lor_con;
        /// <summary>
        /// lor_Url is not checked as a URL and may hold any text, or null.
        /// </summary>
        private string _lor_url;
        /// <summary>
        /// lor_TarGet is free text; nothing here limits which values it may hold.
        /// </summary>
        private   string _lor_target;
        /// <summary>
        /// This stays null until assigned, because nothing here fills in the time.
        /// </summary>
        private DateTime? _lor_addtime;
        /// <summary>
        /// 编号
        /// </summary>
        public int lor_ID
        {
            set { _lor_id = value; }
            get { return _lor_id; }
        }
        /// <summary>
        /// 内容
        /// </summary>
        public string lor_Con
        {
            set { _lor_con = value; }
            get { return _lor_con; }
        }
        /// <summary>
        /// 超链接
        /// </summary>
        public string lor_Url
        {
            set { _lor_url = value; }
            get { return _lor_url; }
        }
        /// <summary>
        /// 跳转方式
        /// </summary>
        public string lor_TarGet
        {
            set { _lor_target = value; }
            get { return _lor_target; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? lor_AddTime
        {
            set { _lor_addtime = value; }
            get { return _lor_addtime; }
        }
        #endregion Model

    }
}
