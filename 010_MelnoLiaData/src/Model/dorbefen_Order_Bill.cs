/*
 * Holds one line of an order bill as a serializable object with plain get/set properties. Strings
 * start null, ordb_Pcs starts at 0 and ordb_AddTime starts with no value.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model类信息
    /// </summary>
    [Serializable]
    public class dorbefen_Order_Bill
    {
        public dorbefen_Order_Bill()
        { }
        #region Model
        private int _ordb_id;
        /// <summary>
        /// ordb_Key_Id is a string, not an int. Any comparison with numeric ids therefore needs a
        /// conversion in the calling code.
        /// </summary>
        private   string _ordb_key_id;
        private   string _ordb_key_name;
        /// <summary>
        /// ordb_Pcs accepts any int, including 0 and negatives. Nothing here checks stock.
        /// </summary>
        private   int _ordb_pcs;
        /// <summary>
        /// ordb_Lrd_Gid is matched only as text. Nothing here checks that a log entry with that
        /// value exists.
        /// </summary>
        private   string _ordb_lrd_gid;
        private DateTime? _ordb_addtime;
        /// <summary>
        /// 编号
        /// </summary>
        public int ordb_ID
        {
            set { _ordb_id = value; }
            get { return _ordb_id; }
        }
        /// <summary>
        /// 关联编号
        /// </summary>
        public string ordb_Key_Id
        {
            set { _ordb_key_id = value; }
            get { return _ordb_key_id; }
        }
        /// <summary>
        /// 关联名称
        /// </summary>
        public string ordb_Key_Name
        {
            set { _ordb_key_name = value; }
            get { return _ordb_key_name; }
        }
        /// <summary>
        /// 件数(仓储入库，出库的实际件数)
        /// </summary>
        public int ordb_Pcs
        {
            set { _ordb_pcs = value; }
            get { return _ordb_pcs; }
        }
        /// <summary>
        /// 关联日志GUID
        /// </summary>
        public string ordb_Lrd_Gid
        {
            set { _ordb_lrd_gid = value; }
            get { return _ordb_lrd_gid; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? ordb_AddTime
        {
            set { _ordb_addtime = value; }
            get { return _ordb_addtime; }
        }
        #endregion Model

    }
}
