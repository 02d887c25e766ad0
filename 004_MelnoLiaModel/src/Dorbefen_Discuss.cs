/*
 * Models one comment row: its text, a nickname, an optional user id, a target given as a
 * table-name string plus a nullable key, a bool flag and an add time.
 */
using System;
namespace MelnoLia.Model
{	/// <summary>
    /// 评论表
	/// </summary>
    public class dorbefen_Discuss
	{
		public dorbefen_Discuss()
		{}
		#region Model
        private int _dis_id;
        private string _dis_con;
        private string _dis_nice_name;
        private int? _dis_uid;
        /// <summary>
        /// dis_ConTable is free text and dis_Key_Id is nullable, so a comment may name a target
        /// table with no key, and nothing here checks the name.
        /// </summary>
        private string _dis_contable;
        private int? _dis_key_id;
        /// <summary>
        /// dis_Aud is a plain bool, so it starts false and cannot be unknown, while the nullable
        /// fields start null.
        /// </summary>
        private bool _dis_aud;
        private DateTime? _dis_addtime;
        public int dis_ID
        {
            set { _dis_id = value; }
            get { return _dis_id; }
        }
        public string dis_Con
        {
            set { _dis_con = value; }
            get { return _dis_con; }
        }
        public string dis_Nice_Name
        {
            set { _dis_nice_name = value; }
            get { return _dis_nice_name; }
        }
        public int? dis_Uid
        {
            set { _dis_uid = value; }
            get { return _dis_uid; }
        }
        public string dis_ConTable
        {
            set { _dis_contable = value; }
            get { return _dis_contable; }
        }
        public int? dis_Key_Id
        {
            set { _dis_key_id = value; }
            get { return _dis_key_id; }
        }
        public bool dis_Aud
        {
            set { _dis_aud = value; }
            get { return _dis_aud; }
        }
        public DateTime? dis_AddTime
        {
            set { _dis_addtime = value; }
            get { return _dis_addtime; }
        }
		#endregion Model

	}
}
