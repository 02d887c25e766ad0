/*
 * Represents one content item from dorbefen_Content: title fields, body, SEO text, the static page
 * name, flags, the owning column (CustomClassId), a template id and fifteen free Usual text slots.
 * Each column has a private field and an unchecked get/set property. Unlike most of the other
 * models, both time fields are initialised with DateTime.Now, so every new instance carries its
 * local construction time until a caller or a loader replaces it. Because the class is
 * [Serializable], field-based serialization uses the private field names.
 */
using System;
using System.Data.SqlClient;

namespace MelnoLia.Data.Model {
    /// <summary>
    /// 表[dorbefen_Content]的实体类
    ///</summary>
    [Serializable]
    public class dorbefen_Content {
        #region 字段
        /// <summary>
        /// ContentId stays 0 until it is assigned; the type itself gives 0 no special meaning.
        /// </summary>
        private int _contentid;
        private string _attribute;
        private string _title;
        private string _abtitle;
        private string _titlecolor;
        /// <summary>
        /// Tags is one string; splitting it into names, for example "news,sport" into two, is left
        /// to the caller, and duplicates are not removed.
        /// </summary>
        private string _tags;
        private string _pic;
        private string _abcon;
        private string _con;
        private string _keywords;
        private string _description;
        private string _htmlfile;
        private string _hrefurl;
        /// <summary>
        /// The marks are one string, so "cp" holds two marks; nothing here checks which letters
        /// appear or removes repeats.
        /// </summary>
        private string _ato;
        private int _uid;
        /// <summary>
        /// An int, matching the type of dorbefen_CustomClass.cc_ID.
        /// </summary>
        private int _customclassid;
        /// <summary>
        /// AudiTing is an int, not a bool, so more than two states can be stored; a new instance
        /// starts at 0.
        /// </summary>
        private int _auditing;
        private int _views;
        /// <summary>
        /// The four bool flags all default to false on a new instance.
        /// </summary>
        private bool _pageway;
        private bool _isallowcomment;
        private bool _iscreated;
        private bool _build;
        /// <summary>
        /// The template is referenced by an int id here, while dorbefen_CustomClass refers to templates
        /// by GUID strings.
        /// </summary>
        private int _templeteid;
        /// <summary>
        /// Usual1 to Usual15 are fifteen untyped string slots with no property comments; all start
        /// null and hold whatever the filling code puts there.
        /// </summary>
        private string _usual1;
        private string _usual2;
        private string _usual3;
        private string _usual4;
        private string _usual5;
        private string _usual6;
        private string _usual7;
        private string _usual8;
        private string _usual9;
        private string _usual10;
        private string _usual11;
        private string _usual12;
        private string _usual13;
        private string _usual14;
        private string _usual15;
        /// <summary>
        /// The initialiser runs on every construction, so two instances made moments apart get
        /// different times, and because it uses DateTime.Now the value is local time, not UTC; code
        /// that loads a stored row must set this property, or the construction time stays in place.
        /// </summary>
        private Nullable<DateTime> _updatetime = DateTime.Now;
        /// <summary>
        /// AddTime reads the clock separately from UpDateTime, so on the same new instance the two
        /// can differ by a tick.
        /// </summary>
        private Nullable<DateTime> _addtime = DateTime.Now;
        #endregion

        #region 构造函数
        /// <summary>
        /// The constructor body is empty; the time stamps come from the field initialisers, which
        /// run before it.
        /// </summary>
        public dorbefen_Content() { }
        #endregion

        #region 属性
        /// <summary>
        /// 内容ID
        ///</summary>
        public int ContentId {
            get { return _contentid; }
            set { _contentid = value; }
        }
        /// <summary>
        /// 内容标签
        ///</summary>
        public string Attribute {
            get { return _attribute; }
            set { _attribute = value; }
        }
        /// <summary>
        /// 内容标题
        ///</summary>
        public string Title {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// 标题简写
        ///</summary>
        public string AbTitle {
            get { return _abtitle; }
            set { _abtitle = value; }
        }
        /// <summary>
        /// 标题颜色
        ///</summary>
        public string TitleColor {
            get { return _titlecolor; }
            set { _titlecolor = value; }
        }
        /// <summary>
        /// TAGS状描述名，半角逗号分隔
        ///</summary>
        public string Tags {
            get { return _tags; }
            set { _tags = value; }
        }
        /// <summary>
        /// 大图片地址
        ///</summary>
        public string Pic {
            get { return _pic; }
            set { _pic = value; }
        }
        /// <summary>
        /// 内容摘要
        ///</summary>
        public string AbCon {
            get { return _abcon; }
            set { _abcon = value; }
        }
        /// <summary>
        /// 文档内容
        ///</summary>
        public string Con {
            get { return _con; }
            set { _con = value; }
        }
        /// <summary>
        /// SEO关键词
        ///</summary>
        public string KeyWords {
            get { return _keywords; }
            set { _keywords = value; }
        }
        /// <summary>
        /// SEO描述
        ///</summary>
        public string Description {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// HTML文件名
        ///</summary>
        public string HtmlFile {
            get { return _htmlfile; }
            set { _htmlfile = value; }
        }
        /// <summary>
        /// 外部超链接
        ///</summary>
        public string HrefUrl {
            get { return _hrefurl; }
            set { _hrefurl = value; }
        }
        /// <summary>
        /// 标记，c-composing 可用，p-position幻灯 可用，h-headlike 末页 可用
        ///</summary>
        public string Ato {
            get { return _ato; }
            set { _ato = value; }
        }
        /// <summary>
        /// 发布人ID
        ///</summary>
        public int Uid {
            get { return _uid; }
            set { _uid = value; }
        }
        /// <summary>
        /// 权限TID关联所属栏目
        ///</summary>
        public int CustomClassId {
            get { return _customclassid; }
            set { _customclassid = value; }
        }
        /// <summary>
        /// 是否审核
        ///</summary>
        public int AudiTing {
            get { return _auditing; }
            set { _auditing = value; }
        }
        /// <summary>
        /// 浏览
        ///</summary>
        public int Views {
            get { return _views; }
            set { _views = value; }
        }
        /// <summary>
        /// 文档分页方式1,自动0，手动enter
        ///</summary>
        public bool PageWay {
            get { return _pageway; }
            set { _pageway = value; }
        }
        /// <summary>
        /// 是否允许评论
        ///</summary>
        public bool IsAllowComment {
            get { return _isallowcomment; }
            set { _isallowcomment = value; }
        }
        /// <summary>
        /// 是否生成
        ///</summary>
        public bool IsCreated {
            get { return _iscreated; }
            set { _iscreated = value; }
        }
        /// <summary>
        /// 保留是否完成生成HTML页面
        ///</summary>
        public bool Build {
            get { return _build; }
            set { _build = value; }
        }
        /// <summary>
        /// TID内容展现模板ID
        ///</summary>
        public int TempleteId {
            get { return _templeteid; }
            set { _templeteid = value; }
        }
        /// <summary>
        /// Like the other Usual slots, this has no description and returns exactly what was last
        /// set, null by default.
        /// </summary>
        public string Usual1 {
            get { return _usual1; }
            set { _usual1 = value; }
        }
        public string Usual2 {
            get { return _usual2; }
            set { _usual2 = value; }
        }
        public string Usual3 {
            get { return _usual3; }
            set { _usual3 = value; }
        }
        public string Usual4 {
            get { return _usual4; }
            set { _usual4 = value; }
        }
        public string Usual5 {
            get { return _usual5; }
            set { _usual5 = value; }
        }
        public string Usual6 {
            get { return _usual6; }
            set { _usual6 = value; }
        }
        public string Usual7 {
            get { return _usual7; }
            set { _usual7 = value; }
        }
        public string Usual8 {
            get { return _usual8; }
            set { _usual8 = value; }
        }
        public string Usual9 {
            get { return _usual9; }
            set { _usual9 = value; }
        }
        public string Usual10 {
            get { return _usual10; }
            set { _usual10 = value; }
        }
        public string Usual11 {
            get { return _usual11; }
            set { _usual11 = value; }
        }
        public string Usual12 {
            get { return _usual12; }
            set { _usual12 = value; }
        }
        public string Usual13 {
            get { return _usual13; }
            set { _usual13 = value; }
        }
        public string Usual14 {
            get { return _usual14; }
            set { _usual14 = value; }
        }
        public string Usual15 {
            get { return _usual15; }
            set { _usual15 = value; }
        }
        /// <summary>
        /// 最后修改时间
        ///</summary>
        public Nullable<DateTime> UpDateTime {
            // Setting another property does not refresh UpDateTime, so code that edits the content
            // must set it itself.
            get { return _updatetime; }
            set { _updatetime = value; }
        }
        /// <summary>
        /// 添加日期
        ///</summary>
        public Nullable<DateTime> AddTime {
            get { return _addtime; }
            set { _addtime = value; }
        }
        #endregion
    }
}
