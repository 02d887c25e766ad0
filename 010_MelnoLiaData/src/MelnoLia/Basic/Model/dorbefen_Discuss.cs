using System;
using System.Data.SqlClient;

namespace MelnoLia.Basic.Model {    
    /// <summary>
    /// 表[dorbefen_Discuss]的实体类
    /// </summary>
    [Serializable]
    public class dorbefen_Discuss {
        #region 字段
        /// <summary>
        /// Nullable ints and dates here can hold null, which stays distinct from 0 or a default
        /// time.
        /// </summary>
        private int _id;
        /// <summary>
        /// A comment with no parent level can hold null here rather than 0.
        /// </summary>
        private Nullable<int> _discussid;
        private Nullable<int> _byuserid;
        private string _nicename;
        /// <summary>
        /// KeyTable and KeyId together point at the commented item: a table name plus a row id
        /// within that table.
        /// </summary>
        private string _keytable;
        private Nullable<int> _keyid;
        /// <summary>
        /// Null, 0 and 1 are three separate states for the audit flag.
        /// </summary>
        private Nullable<int> _aud;
        private string _con;
        private Nullable<DateTime> _addtime;
        private Nullable<DateTime> _uptime;
        #endregion

        #region 构造函数
        /// <summary>
        /// This class is in MelnoLia.Basic.Model, not MelnoLia.Data.Model like the others, so
        /// callers must import that namespace. Renaming a private field breaks reading instances
        /// serialized earlier.
        /// </summary>
        public dorbefen_Discuss() { }
        #endregion

        #region 属性
        /// <summary>
        /// 主键
        /// </summary>
        public int Id {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 层级标识
        /// </summary>
        public Nullable<int> DiscussId {
            get { return _discussid; }
            set { _discussid = value; }
        }
        /// <summary>
        /// 评论用户ID
        /// </summary>
        public Nullable<int> ByUserId {
            get { return _byuserid; }
            set { _byuserid = value; }
        }
        /// <summary>
        /// 评论用户昵称
        /// </summary>
        public string NiceName {
            get { return _nicename; }
            set { _nicename = value; }
        }
        /// <summary>
        /// 相关内容表
        /// </summary>
        public string KeyTable {
            get { return _keytable; }
            set { _keytable = value; }
        }
        /// <summary>
        /// 相关内容
        /// </summary>
        public Nullable<int> KeyId {
            get { return _keyid; }
            set { _keyid = value; }
        }
        /// <summary>
        /// 是否审核
        /// </summary>
        public Nullable<int> Aud {
            get { return _aud; }
            set { _aud = value; }
        }
        /// <summary>
        /// 内容
        /// </summary>
        public string Con {
            get { return _con; }
            set { _con = value; }
        }
        /// <summary>
        /// 添加日期
        /// </summary>
        public Nullable<DateTime> AddTime {
            get { return _addtime; }
            set { _addtime = value; }
        }
        /// <summary>
        /// 修改日期
        /// </summary>
        public Nullable<DateTime> UpTime {
            get { return _uptime; }
            set { _uptime = value; }
        }
        #endregion
    }
}
