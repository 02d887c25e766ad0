/*
 * Holds one content model type from dorbefen_ContentType: an int id, a name, a creator id and a
 * creation time, each behind a plain get/set property with no checks.
 */
using System;
using System.Data.SqlClient;

namespace MelnoLia.Data.Model {
    /// <summary>
    /// 表[dorbefen_ContentType]的实体类
    ///</summary>
    [Serializable]
    public class dorbefen_ContentType {
        #region 字段
        private int _typeid;
        private string _typename;
        private int _uid;
        /// <summary>
        /// Initialised with DateTime.Now, so each new instance carries its local construction time
        /// in AddTime until a caller or a loader replaces it.
        /// </summary>
        private Nullable<DateTime> _addtime = DateTime.Now;
        #endregion

        #region 构造函数
        public dorbefen_ContentType() { }
        #endregion

        #region 属性
        /// <summary>
        /// 内容类型ID
        ///</summary>
        public int TypeId {
            get { return _typeid; }
            set { _typeid = value; }
        }
        /// <summary>
        /// 类型名
        ///</summary>
        public string TypeName {
            get { return _typename; }
            set { _typename = value; }
        }
        /// <summary>
        /// 创建者ID
        ///</summary>
        public int Uid {
            get { return _uid; }
            set { _uid = value; }
        }
        /// <summary>
        /// 创建日期
        ///</summary>
        public Nullable<DateTime> AddTime {
            get { return _addtime; }
            set { _addtime = value; }
        }
        #endregion
    }
}
