/*
 * Holds one row of the Area table as a serializable object, with one private backing field per
 * column and a public get/set property over each. Each row carries a display name, three int
 * ordering ids for the province, city and district levels named on the properties, a sort value
 * and remarks. The properties neither check nor convert anything, so values pass through exactly
 * as set, and no link between the three level ids is enforced here.
 */
using System;
using System.Data.SqlClient;

namespace MelnoLia.Data.Model {
    /// <summary>
    /// 表[Area]的实体类
    /// </summary>
    [Serializable]
    public class Area {
        #region 字段
        /// <summary>
        /// The int fields default to 0 on a new instance, so a 0 id cannot be told apart from one
        /// that was never assigned; only the two time fields are nullable.
        /// </summary>
        private int _id;
        private string _areaname;
        private int _areanameoneid;
        private int _areanametwoid;
        private int _areanamethreeid;
        private int _sort;
        private string _remarks;
        /// <summary>
        /// Both times start null, and nothing here stamps a time on construction or refreshes
        /// UpTime when another property changes.
        /// </summary>
        private Nullable<DateTime> _uptime;
        private Nullable<DateTime> _addtime;
        #endregion

        #region 构造函数
        public Area() { }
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
        /// 省市区中文名
        /// </summary>
        public string Areaname {
            get { return _areaname; }
            set { _areaname = value; }
        }
        /// <summary>
        /// 省順序ID
        /// </summary>
        public int AreanameOneId {
            get { return _areanameoneid; }
            set { _areanameoneid = value; }
        }
        /// <summary>
        /// 市順序ID
        /// </summary>
        public int AreanameTwoId {
            get { return _areanametwoid; }
            set { _areanametwoid = value; }
        }
        /// <summary>
        /// 区順序ID
        /// </summary>
        public int AreanameThreeId {
            get { return _areanamethreeid; }
            set { _areanamethreeid = value; }
        }
        /// <summary>
        /// 數據排序
        /// </summary>
        public int Sort {
            get { return _sort; }
            set { _sort = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks {
            get { return _remarks; }
            set { _remarks = value; }
        }
        /// <summary>
        /// 修改日期
        /// </summary>
        public Nullable<DateTime> UpTime {
            get { return _uptime; }
            set { _uptime = value; }
        }
        /// <summary>
        /// 添加日期
        /// </summary>
        public Nullable<DateTime> AddTime {
            get { return _addtime; }
            set { _addtime = value; }
        }
        #endregion
    }
}
