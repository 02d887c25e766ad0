/*
 * Holds one saved link as a plain data object with an id, the URL, its display text, a target
 * value and a nullable add time, and each property only passes through its private field.
 */
using System;
namespace MelnoLia.Model
{
/// <summary>
    /// 常用链接表
    /// </summary>
    public class dorbefen_Lore
    {
        #region Model

        private int _lor_id;
        private string _lor_url;
        private string _lor_con;
        /// <summary>
        /// The target is free text, and this class does not limit it to any fixed set of values, so
        /// the caller that writes it into a page decides what is valid.
        /// </summary>
        private string _lor_target;
        private DateTime? _lor_addtime;

        public dorbefen_Lore()
        { }
        /// <summary>
        /// 常用链接ID
        /// </summary>
        public int lor_ID
        {
            set { _lor_id = value; }
            get { return _lor_id; }
        }
        /// <summary>
        /// 常用链接
        /// </summary>
        public string lor_Url
        {
            set { _lor_url = value; }
            get { return _lor_url; }
        }
        /// <summary>
        /// 常用链接名称
        /// </summary>
        public string lor_Con
        {
            set { _lor_con = value; }
            get { return _lor_con; }
        }
        /// <summary>
        /// 目标方式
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
