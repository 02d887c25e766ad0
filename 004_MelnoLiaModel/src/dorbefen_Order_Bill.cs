/*
 * Models one order line: a key id and name kept as strings, a nullable int ordb_Pcs, an
 * ordb_Lrd_Gid string and an add time.
 */
using System;
namespace MelnoLia.Model
{	/// <summary>
    /// 申购订单表
    /// </summary>
	public class dorbefen_Order_Bill
	{
        public dorbefen_Order_Bill()
        { }
        #region Model
        private int _ordb_id;
        /// <summary>
        /// ordb_Key_Id is a string, not an int like the ids elsewhere, so comparing it with a
        /// numeric key needs a conversion, for example "12" to 12.
        /// </summary>
        private string _ordb_key_id;
        private string _ordb_key_name;
        /// <summary>
        /// ordb_Pcs is int?, so null and 0 differ, and no range is enforced; negative values can be
        /// stored.
        /// </summary>
        private int? _ordb_pcs;
        private string _ordb_lrd_gid;
        private DateTime? _ordb_addtime;
        public int ordb_ID
        {
            set { _ordb_id = value; }
            get { return _ordb_id; }
        }
        public string ordb_Key_Id
        {
            set { _ordb_key_id = value; }
            get { return _ordb_key_id; }
        }
        public string ordb_Key_Name
        {
            set { _ordb_key_name = value; }
            get { return _ordb_key_name; }
        }
        public int? ordb_Pcs
        {
            set { _ordb_pcs = value; }
            get { return _ordb_pcs; }
        }
        public string ordb_Lrd_Gid
        {
            set { _ordb_lrd_gid = value; }
            get { return _ordb_lrd_gid; }
        }
        public DateTime? ordb_AddTime
        {
            set { _ordb_addtime = value; }
            get { return _ordb_addtime; }
        }
        #endregion Model

	}
}
