using System;
using System.Data.SqlClient;

namespace MelnoLia.Data.Model {
    /// <summary>
    /// 表[dorbefen_ContentValue]的实体类
    ///</summary>
    [Serializable]
    public class dorbefen_ContentValue {
        #region 字段
        private int _valueid;
        /// <summary>
        /// ItemId matches dorbefen_ContentItem.ItemId and ContentId matches dorbefen_Content.ContentId.
        /// Together they place one filled-in value.
        /// </summary>
        private int _itemid;
        /// <summary>
        /// The value is always a string, whatever form element its item uses, so converting it is
        /// up to the reader.
        /// </summary>
        private string _valuedate;
        private int _contentid;
        private int _uid;
        /// <summary>
        /// Null on a new instance, unlike dorbefen_ContentItem and dorbefen_ContentType.
        /// </summary>
        private Nullable<DateTime> _addtime;
        #endregion

        #region 构造函数
        public dorbefen_ContentValue() { }
        #endregion

        #region 属性
        public int ValueId {
            get { return _valueid; }
            set { _valueid = value; }
        }
        /// <summary>
        /// 自定义内容属性ID
        ///</summary>
        public int ItemId {
            get { return _itemid; }
            set { _itemid = value; }
        }
        /// <summary>
        /// 属性填写内容
        ///</summary>
        public string ValueDate {
            get { return _valuedate; }
            set { _valuedate = value; }
        }
        /// <summary>
        /// 关联内容ID
        ///</summary>
        public int ContentId {
            get { return _contentid; }
            set { _contentid = value; }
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
