/*
 * Holds one per-user notification entry as a serializable object. Unlike plain default-valued
 * models, both timestamps are filled with the current time when the object is constructed. Every
 * property stores and returns its field directly, so ints start at 0 and strings at null.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model类信息
    /// </summary>
    [Serializable]
    public class dorbefen_NotiList
    {
        public dorbefen_NotiList()
        { }
        #region Model
        private int _id;
        private   int _msgid;
        private int _byuserid;
        /// <summary>
        /// State is a plain int that starts at 0. Nothing here limits it to particular codes.
        /// </summary>
        private int _state;
        private   string _keytable;
        private   int _keyid;
        /// <summary>
        /// MsgNumber is stored as given and never recomputed here. Negative values are accepted.
        /// </summary>
        private int _msgnumber;
        /// <summary>
        /// Field initializers run in declaration order and each one reads DateTime.Now separately,
        /// so UpTime is taken first and AddTime can be a few ticks later. Both are local machine
        /// time. Binary deserialization skips these initializers and restores the stored values.
        /// </summary>
        private DateTime? _uptime = new DateTime?(DateTime.Now);
        private DateTime? _addtime = new DateTime?(DateTime.Now);
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 消息Id
        /// </summary>
        public int MsgId
        {
            set { _msgid = value; }
            get { return _msgid; }
        }
        /// <summary>
        /// 会员id
        /// </summary>
        public int ByUserId
        {
            set { _byuserid = value; }
            get { return _byuserid; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public int State
        {
            set { _state = value; }
            get { return _state; }
        }
        /// <summary>
        /// 关联表
        /// </summary>
        public string KeyTable
        {
            set { _keytable = value; }
            get { return _keytable; }
        }
        /// <summary>
        /// 关联表Id
        /// </summary>
        public int KeyId
        {
            set { _keyid = value; }
            get { return _keyid; }
        }
        /// <summary>
        /// 剩余消息数
        /// </summary>
        public int MsgNumber
        {
            set { _msgnumber = value; }
            get { return _msgnumber; }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? UpTime
        {
            set { _uptime = value; }
            get { return _uptime; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        #endregion Model

    }
}
