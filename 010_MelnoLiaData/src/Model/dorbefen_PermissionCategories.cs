/*
 * Holds one permission category, with just an id, a name and an optional creation time, as a
 * serializable object. The properties have no logic, so perc_ID starts at 0 and perc_Name at null.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model@信息
    /// </summary>
    [Serializable]
    public class dorbefen_PermissionCategories
    {
        public dorbefen_PermissionCategories()
        { }
        #region Model
        private int _perc_id;
        private string _perc_name;
        /// <summary>
        /// perc_AddTime stays null until a caller assigns it.
        /// </summary>
        private DateTime? _perc_addtime;
        /// <summary>
        /// 自增ID
        /// </summary>
        public int perc_ID
        {
            set { _perc_id = value; }
            get { return _perc_id; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string perc_Name
        {
            set { _perc_name = value; }
            get { return _perc_name; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? perc_AddTime
        {
            set { _perc_addtime = value; }
            get { return _perc_addtime; }
        }
        #endregion Model

    }
}
