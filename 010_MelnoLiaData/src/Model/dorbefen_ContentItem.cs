using System;
using System.Data.SqlClient;

namespace MelnoLia.Data.Model {
    /// <summary>
    /// 表[dorbefen_ContentItem]的实体类
    ///</summary>
    [Serializable]
    public class dorbefen_ContentItem {
        #region 字段
        private int _itemid;
        /// <summary>
        /// Several display names share this one string, separated by commas per the comment.
        /// Splitting them is left to callers.
        /// </summary>
        private string _itemname;
        private int _formelementsid;
        /// <summary>
        /// An int, matching dorbefen_ContentType.TypeId.
        /// </summary>
        private int _typeid;
        /// <summary>
        /// Sort order among the items of one type; 0 on a new instance.
        /// </summary>
        private int _tax;
        private int _uid;
        /// <summary>
        /// Stamped with the local construction time, as in dorbefen_ContentType. dorbefen_ContentValue leaves
        /// its AddTime null instead.
        /// </summary>
        private Nullable<DateTime> _addtime = DateTime.Now;
        #endregion

        #region 构造函数
        public dorbefen_ContentItem() { }
        #endregion

        #region 属性
        /// <summary>
        /// 自定义内容属性ID
        ///</summary>
        public int ItemId {
            get { return _itemid; }
            set { _itemid = value; }
        }
        /// <summary>
        /// 属性显示名(半角",”隔开)
        ///</summary>
        public string ItemName {
            get { return _itemname; }
            set { _itemname = value; }
        }
        /// <summary>
        /// 属性对应的html form元素
        ///</summary>
        public int FormElementsId {
            get { return _formelementsid; }
            set { _formelementsid = value; }
        }
        /// <summary>
        /// 模型TID
        ///</summary>
        public int TypeId {
            get { return _typeid; }
            set { _typeid = value; }
        }
        /// <summary>
        /// 排序
        ///</summary>
        public int Tax {
            get { return _tax; }
            set { _tax = value; }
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
