/*
 * Describes one site column from dorbefen_CustomClass: its identity as both an int id and a GUID
 * string, its parent in both forms, folder and page names, display and type codes, content model,
 * template GUIDs, domain, SEO texts and link target. Each column maps to a private field behind an
 * unchecked get/set property. As a result, the int and GUID forms of the same reference can
 * disagree without any error. Nothing is stamped on construction: ints start at 0 and strings and
 * times start null.
 */
using System;
using System.Data.SqlClient;

namespace MelnoLia.Data.Model {
    /// <summary>
    /// 表[dorbefen_CustomClass]的实体类
    ///</summary>
    [Serializable]
    public class dorbefen_CustomClass {
        #region 字段
        /// <summary>
        /// The row is identified twice, by cc_ID and by the cc_Guid string, and nothing here keeps
        /// the two in step.
        /// </summary>
        private int _cc_id;
        private string _cc_templategroup;
        private string _cc_guid;
        private string _cc_name;
        /// <summary>
        /// The parent is likewise held twice, as cc_P_id and cc_PGuid; no value is reserved here to
        /// mark a top-level column, so that choice rests with the calling code.
        /// </summary>
        private int _cc_p_id;
        private string _cc_pguid;
        private string _cc_dirname;
        private string _cc_htmlfile;
        private string _cc_link;
        private int _cc_tax;
        /// <summary>
        /// cc_Display is a free string; apart from the names listed on the property, any other
        /// string is also stored without complaint.
        /// </summary>
        private string _cc_display;
        /// <summary>
        /// cc_DataTid names the content model by int id, while cc_ConTable names its table by
        /// string; the two are not checked against each other.
        /// </summary>
        private int _cc_datatid;
        private string _cc_contable;
        /// <summary>
        /// Template references are GUID strings here, while dorbefen_Content.TempleteId is an int.
        /// </summary>
        private string _cc_templateguid;
        private string _cc_contemplateguid;
        /// <summary>
        /// cc_InputTemplateGuid has no property comment; like the other template GUIDs it is an
        /// unchecked string.
        /// </summary>
        private string _cc_inputtemplateguid;
        /// <summary>
        /// cc_Type is an int code; values outside those listed on the property are stored as given,
        /// and a new instance starts at 0, which none of the listed codes uses.
        /// </summary>
        private int _cc_type;
        private string _cc_domain;
        private string _cc_title;
        private string _cc_keywords;
        private string _cc_description;
        private string _cc_con;
        private string _cc_pic;
        /// <summary>
        /// cc_Target is a plain string, so a value other than the two named on the property is kept
        /// as is.
        /// </summary>
        private string _cc_target;
        /// <summary>
        /// Both times start null, and unlike dorbefen_Content nothing is stamped on construction.
        /// </summary>
        private Nullable<DateTime> _cc_uptime;
        private Nullable<DateTime> _cc_addtime;
        #endregion

        #region 构造函数
        public dorbefen_CustomClass() { }
        #endregion

        #region 属性
        public int cc_ID {
            get { return _cc_id; }
            set { _cc_id = value; }
        }
        /// <summary>
        /// 栏目模板名空间
        ///</summary>
        public string cc_TemplateGroup {
            get { return _cc_templategroup; }
            set { _cc_templategroup = value; }
        }
        /// <summary>
        /// GUID
        ///</summary>
        public string cc_Guid {
            get { return _cc_guid; }
            set { _cc_guid = value; }
        }
        /// <summary>
        /// 栏目名称
        ///</summary>
        public string cc_Name {
            get { return _cc_name; }
            set { _cc_name = value; }
        }
        /// <summary>
        /// 父TID
        ///</summary>
        public int cc_P_id {
            get { return _cc_p_id; }
            set { _cc_p_id = value; }
        }
        /// <summary>
        /// 父栏目GUId
        ///</summary>
        public string cc_PGuid {
            get { return _cc_pguid; }
            set { _cc_pguid = value; }
        }
        /// <summary>
        /// 文件夹名
        ///</summary>
        public string cc_Dirname {
            get { return _cc_dirname; }
            set { _cc_dirname = value; }
        }
        /// <summary>
        /// HTNML文件名
        ///</summary>
        public string cc_HtmlFile {
            get { return _cc_htmlfile; }
            set { _cc_htmlfile = value; }
        }
        /// <summary>
        /// 外部链接URL
        ///</summary>
        public string cc_Link {
            get { return _cc_link; }
            set { _cc_link = value; }
        }
        /// <summary>
        /// 排序
        ///</summary>
        public int cc_Tax {
            get { return _cc_tax; }
            set { _cc_tax = value; }
        }
        /// <summary>
        /// 栏目类型 showtable_showall,show_table,show_all,show_mix,show_link,show_newsid
        ///</summary>
        public string cc_Display {
            get { return _cc_display; }
            set { _cc_display = value; }
        }
        /// <summary>
        /// 栏目内容模型，TID
        ///</summary>
        public int cc_DataTid {
            get { return _cc_datatid; }
            set { _cc_datatid = value; }
        }
        /// <summary>
        /// 内容模型数据表名
        ///</summary>
        public string cc_ConTable {
            get { return _cc_contable; }
            set { _cc_contable = value; }
        }
        /// <summary>
        /// 此栏目模板ID
        ///</summary>
        public string cc_TemplateGuid {
            get { return _cc_templateguid; }
            set { _cc_templateguid = value; }
        }
        /// <summary>
        /// 此栏目页面内容ID
        ///</summary>
        public string cc_ContemplateGuid {
            get { return _cc_contemplateguid; }
            set { _cc_contemplateguid = value; }
        }
        public string cc_InputTemplateGuid {
            get { return _cc_inputtemplateguid; }
            set { _cc_inputtemplateguid = value; }
        }
        /// <summary>
        /// 栏目类型：1,内部栏目；2,单页栏目；3,外部栏目
        ///</summary>
        public int cc_Type {
            get { return _cc_type; }
            set { _cc_type = value; }
        }
        /// <summary>
        /// 此栏目域名
        ///</summary>
        public string cc_Domain {
            get { return _cc_domain; }
            set { _cc_domain = value; }
        }
        /// <summary>
        /// SEO标题
        ///</summary>
        public string cc_Title {
            get { return _cc_title; }
            set { _cc_title = value; }
        }
        /// <summary>
        /// SEO关键词
        ///</summary>
        public string cc_KeyWords {
            get { return _cc_keywords; }
            set { _cc_keywords = value; }
        }
        /// <summary>
        /// SEO描述
        ///</summary>
        public string cc_Description {
            get { return _cc_description; }
            set { _cc_description = value; }
        }
        /// <summary>
        /// 备注说明
        ///</summary>
        public string cc_Con {
            get { return _cc_con; }
            set { _cc_con = value; }
        }
        /// <summary>
        /// 图片地址
        ///</summary>
        public string cc_Pic {
            get { return _cc_pic; }
            set { _cc_pic = value; }
        }
        /// <summary>
        /// 打开方式，_self,_blank
        ///</summary>
        public string cc_Target {
            get { return _cc_target; }
            set { _cc_target = value; }
        }
        /// <summary>
        /// 修改时间
        ///</summary>
        public Nullable<DateTime> cc_UpTime {
            get { return _cc_uptime; }
            // Setting other properties does not update cc_UpTime, so code that edits a column must
            // set it itself.
            set { _cc_uptime = value; }
        }
        /// <summary>
        /// 添加日期
        ///</summary>
        public Nullable<DateTime> cc_AddTime {
            get { return _cc_addtime; }
            set { _cc_addtime = value; }
        }
        #endregion
    }
}
