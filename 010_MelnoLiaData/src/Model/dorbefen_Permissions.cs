/*
 * Holds one permission entry that points to its category by int, as a serializable object.
 * Properties copy values straight to and from their fields. Ints start at 0, strings at null and
 * per_AddTime with no value.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model类信息
    /// </summary>
    [Serializable]
    public class dorbefen_Permissions
    {
        public dorbefen_Permissions()
        { }
        #region Model
        private int _per_id;
        private string _per_name;
        /// <summary>
        /// per_Sign is stored as given. Nothing here makes it unique or checks its format.
        /// </summary>
        private string _per_sign;
        /// <summary>
        /// per_Cid is not checked against any category, and 0 is stored like any other value.
        /// </summary>
        private int _per_cid;
        private DateTime? _per_addtime;
        /// <summary>
        /// 自增Id
        /// </summary>
        public int per_ID
        {
            set { _per_id = value; }
            get { return _per_id; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string per_Name
        {
            set { _per_name = value; }
            get { return _per_name; }
        }
        /// <summary>
        /// 签名
        /// </summary>
        public string per_Sign
        {
            set { _per_sign = value; }
            get { return _per_sign; }
        }
        /// <summary>
        /// 分类编号
        /// </summary>
        public int per_Cid
        {
            set { _per_cid = value; }
            get { return _per_cid; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? per_AddTime
        {
            set { _per_addtime = value; }
            get { return _per_addtime; }
        }
        #endregion Model

    }
}
