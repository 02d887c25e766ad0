/*
 * Holds the record of one plug as a serializable object. Its identity, install paths, XML and SQL
 * file references, package details and flags are kept as flat fields. Each property reads and
 * writes its field directly, with no checks. Ints start at 0, strings at null and timestamps with
 * no value. Several yes/no values are ints rather than bools, and one build time is a string, so
 * callers must convert and check these values themselves.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// 模块表实体
    /// </summary>
    [Serializable]
    public class dorbefen_Plug
    {
        public dorbefen_Plug()
        { }
        #region Model
        private int _id;
        /// <summary>
        /// PlugGuid is plain text. dorbefen_PlugMenu.PlugGuid holds the same kind of value, and nothing
        /// here keeps the two in step.
        /// </summary>
        private string _plugguid;
        /// <summary>
        /// PlugName and PlugNameEn are separate strings. Nothing here keeps one in step with the
        /// other.
        /// </summary>
        private string _plugname;
        private   string _plugnameen;
        private   string _plugicon;
        private string _author;
        private   string _con;
        /// <summary>
        /// IsEnable, IsOfficial, IsCertification and IsEdit are ints that start at 0. Any value is
        /// accepted, and callers decide which values count as on.
        /// </summary>
        private int _isenable;
        /// <summary>
        /// DownloadAddress and HttpUrl are kept as text and are not checked as URLs.
        /// </summary>
        private   string _downloadaddress;
        private   string _httpurl;
        private int _isofficial;
        private int _iscertification;
        /// <summary>
        /// SetUpDir is stored as given. Nothing here checks that the path exists or normalizes it.
        /// </summary>
        private   string _setupdir;
        /// <summary>
        /// SetUpTime, AddTime and UpTime are never set here and stay null until assigned.
        /// </summary>
        private DateTime? _setuptime;
        /// <summary>
        /// InfoXmlFile, TableXmlFile and TableSqlFile hold strings only. This class does not read,
        /// parse or run their content.
        /// </summary>
        private   string _infoxmlfile;
        private   string _tablexmlfile;
        private   string _tablesqlfile;
        /// <summary>
        /// TableNameList is a single string, not a collection. Any splitting into names is done by
        /// the code that reads it.
        /// </summary>
        private   string _tablenamelist;
        private   string _plugzip;
        /// <summary>
        /// PlugZipBulidTime is a string, not a DateTime, so callers must parse it before comparing
        /// it with SetUpTime or other timestamps.
        /// </summary>
        private   string _plugzipbulidtime;
        private DateTime? _addtime;
        private DateTime? _uptime;
        private int _isedit;
        /// <summary>
        /// DefaultPage is free text; nothing here resolves it to a real page.
        /// </summary>
        private   string _defaultpage;
        /// <summary>
        /// ApiCon is kept as raw text and is not parsed or checked here.
        /// </summary>
        private   string _apicon;
        /// <summary>
        /// 自增Id
        /// </summary>
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 插件GUID
        /// </summary>
        public string PlugGuid
        {
            set { _plugguid = value; }
            get { return _plugguid; }
        }
        /// <summary>
        /// 插件名称
        /// </summary>
        public string PlugName
        {
            set { _plugname = value; }
            get { return _plugname; }
        }
        /// <summary>
        /// 插件英文名
        /// </summary>
        public string PlugNameEn
        {
            set { _plugnameen = value; }
            get { return _plugnameen; }
        }
        /// <summary>
        /// 插件图标
        /// </summary>
        public string PlugIcon
        {
            set { _plugicon = value; }
            get { return _plugicon; }
        }
        /// <summary>
        /// 作者
        /// </summary>
        public string Author
        {
            set { _author = value; }
            get { return _author; }
        }
        /// <summary>
        /// 描述
        /// </summary>
        public string Con
        {
            set { _con = value; }
            get { return _con; }
        }
        /// <summary>
        /// 是否启用
        /// </summary>
        public int IsEnable
        {
            set { _isenable = value; }
            get { return _isenable; }
        }
        /// <summary>
        /// 下载地址
        /// </summary>
        public string DownloadAddress
        {
            set { _downloadaddress = value; }
            get { return _downloadaddress; }
        }
        /// <summary>
        /// 插件信息添肌-返回xml
        /// </summary>
        public string HttpUrl
        {
            set { _httpurl = value; }
            get { return _httpurl; }
        }
        /// <summary>
        /// 是否官方
        /// </summary>
        public int IsOfficial
        {
            set { _isofficial = value; }
            get { return _isofficial; }
        }
        /// <summary>
        /// 是否验证
        /// </summary>
        public int IsCertification
        {
            set { _iscertification = value; }
            get { return _iscertification; }
        }
        /// <summary>
        /// 安装目录
        /// </summary>
        public string SetUpDir
        {
            set { _setupdir = value; }
            get { return _setupdir; }
        }
        /// <summary>
        /// 安装时间
        /// </summary>
        public DateTime? SetUpTime
        {
            set { _setuptime = value; }
            get { return _setuptime; }
        }
        /// <summary>
        /// 插件配置文件Xmlplugid.
        /// </summary>
        public string InfoXmlFile
        {
            set { _infoxmlfile = value; }
            get { return _infoxmlfile; }
        }
        /// <summary>
        /// 插件表配置Xml
        /// </summary>
        public string TableXmlFile
        {
            set { _tablexmlfile = value; }
            get { return _tablexmlfile; }
        }
        /// <summary>
        /// 插件安装Sql脚本
        /// </summary>
        public string TableSqlFile
        {
            set { _tablesqlfile = value; }
            get { return _tablesqlfile; }
        }
        /// <summary>
        /// 插件表名列表
        /// </summary>
        public string TableNameList
        {
            set { _tablenamelist = value; }
            get { return _tablenamelist; }
        }
        /// <summary>
        /// 插件压缩包
        /// </summary>
        public string PlugZip
        {
            set { _plugzip = value; }
            get { return _plugzip; }
        }
        /// <summary>
        /// 上次生成插件包的时间
        /// </summary>
        public string PlugZipBulidTime
        {
            set { _plugzipbulidtime = value; }
            get { return _plugzipbulidtime; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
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
        /// 是否启用编辑
        /// </summary>
        public int IsEdit
        {
            set { _isedit = value; }
            get { return _isedit; }
        }
        /// <summary>
        /// 初始化页面
        /// </summary>
        public string DefaultPage
        {
            set { _defaultpage = value; }
            get { return _defaultpage; }
        }
        /// <summary>
        /// 插件回调函数Xml
        /// </summary>
        public string ApiCon
        {
            set { _apicon = value; }
            get { return _apicon; }
        }
        #endregion Model

    }
}
