/*
 * Holds one role, with just an id, a name and an optional creation time, as a serializable object
 * whose properties only store and return values.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model@信息
    /// </summary>
    [Serializable]
    public class dorbefen_Roles
    {
        public dorbefen_Roles()
        { }
        #region Model
        private int _r_id;
        /// <summary>
        /// r_Name starts null, and nothing here checks it for blanks or makes it unique.
        /// </summary>
        private string _r_name;
        private DateTime? _r_addtime;
        /// <summary>
        /// 自增Id
        /// </summary>
        public int r_ID
        {
            set { _r_id = value; }
            get { return _r_id; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string r_Name
        {
            set { _r_name = value; }
            get { return _r_name; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? r_AddTime
        {
            set { _r_addtime = value; }
            get { return _r_addtime; }
        }
        #endregion Model

    }
}
