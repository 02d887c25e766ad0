/*
 * Holds the settings of one configured data interface from the dorbefen_API table: the table it
 * reads, the columns it shows, requires, de-duplicates or requires to be non-empty, the domain and
 * IP lists, a static where text and how many rows to return. Each column maps to a private field
 * behind a plain get/set property with no checks. Any parsing of the column lists or the where
 * text therefore happens in the code that consumes the object. Because the class is
 * [Serializable], field-based serialization uses the private field names, so renaming one changes
 * the serialized form.
 */
using System;
using System.Data.SqlClient;

namespace MelnoLia.Data.Model {
    /// <summary>
    /// 表[dorbefen_API]的实体类
    ///</summary>
    [Serializable]
    public class dorbefen_API {
        #region 字段
        private int _id;
        private string _name;
        private string _enname;
        private string _con;
        /// <summary>
        /// A plain int: the property comment names 1 and 2, but any other int, including the
        /// default 0, is stored without complaint.
        /// </summary>
        private int _usetype;
        /// <summary>
        /// KeyTable is held as a string even though its property comment speaks of an id, so
        /// consumers must convert it if they need a number.
        /// </summary>
        private string _keytable;
        private string _showcolum;
        private string _inputcolum;
        /// <summary>
        /// The domain and IP lists are raw strings; no separator or format is enforced here.
        /// </summary>
        private string _isdomain;
        private string _isiplist;
        private string _staticwhere;
        /// <summary>
        /// RequestMode and CallInt are nullable decimals, so null stays distinct from 0 and
        /// consumers must handle the missing case; fractional values such as a CallInt of 0.5 can
        /// also be stored.
        /// </summary>
        private Nullable<decimal> _requestmode;
        private Nullable<decimal> _callint;
        /// <summary>
        /// Both lists are single strings using the separator named on their property comments;
        /// splitting and trimming are left to the consumer, and a null or empty string is stored as
        /// given.
        /// </summary>
        private string _norepeatcolumlist;
        private string _nodatacoumlist;
        /// <summary>
        /// ReturnData is a non-nullable int, so a fresh instance holds 0 until it is set.
        /// </summary>
        private int _returndata;
        private int _adminid;
        /// <summary>
        /// Both times start null on a new instance and are never set by this class.
        /// </summary>
        private Nullable<DateTime> _addtime;
        private Nullable<DateTime> _uptime;
        #endregion

        #region 构造函数
        public dorbefen_API() { }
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
        /// API接口名
        /// </summary>
        public string Name {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// API生成路径名称
        /// </summary>
        public string EnName {
            get { return _enname; }
            set { _enname = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Con {
            get { return _con; }
            set { _con = value; }
        }
        /// <summary>
        /// 使用类型1,内部2外部
        /// </summary>
        public int UseType {
            get { return _usetype; }
            set { _usetype = value; }
        }
        /// <summary>
        /// 数据来源表ID
        /// </summary>
        public string KeyTable {
            get { return _keytable; }
            set { _keytable = value; }
        }
        /// <summary>
        /// 前台显示字段
        /// </summary>
        public string ShowColum {
            get { return _showcolum; }
            set { _showcolum = value; }
        }
        /// <summary>
        /// 接口返回必须字段，多个“，”隔开
        /// </summary>
        public string InputColum {
            get { return _inputcolum; }
            set { _inputcolum = value; }
        }
        /// <summary>
        /// 授信域名
        /// </summary>
        public string IsDomain {
            get { return _isdomain; }
            set { _isdomain = value; }
        }
        /// <summary>
        /// 授信IP
        /// </summary>
        public string IsIpList {
            get { return _isiplist; }
            set { _isiplist = value; }
        }
        /// <summary>
        /// 静态调用数据范围
        /// </summary>
        public string StaticWhere {
            get { return _staticwhere; }
            set { _staticwhere = value; }
        }
        /// <summary>
        /// 调用方式，大于等于0的数值，1间隔时间,其它数值继承父导航调用方式
        /// </summary>
        public Nullable<decimal> RequestMode {
            get { return _requestmode; }
            set { _requestmode = value; }
        }
        /// <summary>
        /// 调用间隔，每次请求都生成数据(间隔天数)
        /// </summary>
        public Nullable<decimal> CallInt {
            get { return _callint; }
            set { _callint = value; }
        }
        /// <summary>
        /// 返回结果不重复字段，多个“，”隔开
        /// </summary>
        public string NoRepeatColumList {
            get { return _norepeatcolumlist; }
            set { _norepeatcolumlist = value; }
        }
        /// <summary>
        /// 返回结果非空字段，多个“，”隔开
        /// </summary>
        public string NoDataCoumList {
            get { return _nodatacoumlist; }
            set { _nodatacoumlist = value; }
        }
        /// <summary>
        /// 返回数据条数
        /// </summary>
        public int ReturnData {
            get { return _returndata; }
            set { _returndata = value; }
        }
        /// <summary>
        /// 创建用户ID
        /// </summary>
        public int AdminId {
            get { return _adminid; }
            set { _adminid = value; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public Nullable<DateTime> AddTime {
            get { return _addtime; }
            set { _addtime = value; }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public Nullable<DateTime> UpTime {
            get { return _uptime; }
            set { _uptime = value; }
        }
        #endregion
    }
}
