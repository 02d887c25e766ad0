/*
 * Holds one custom content list as a plain data object. It covers identity and parent link, output
 * directory and file name, a link, sort order, display state, the name of its content table, cover
 * and content templates, a type, a domain, SEO text, notes, a picture path and a nullable add
 * time. Every property passes straight through to its private field with no checks. How the fields
 * relate, such as which template goes with which table, is left to the code that fills and reads
 * the object. Nullable ints and the DateTime read null until set, while cc_ID reads 0.
 */
using System;
namespace MelnoLia.Model
{
    /// <summary>
    /// 自定义内容列表
    /// </summary>
    public class dorbefen_CustomClass
    {
        #region Model

        private int _cc_id;
        private string _cc_name;
        private string _cc_dirname;
        private string _cc_htmlfile;
        private string _cc_link;
        private int? _cc_tax;
        /// <summary>
        /// Display state is kept as a string rather than a bool or int, so any text is accepted and
        /// the caller decides how to compare it.
        /// </summary>
        private string _cc_display;
        /// <summary>
        /// The content table is named by a plain string, and this class does not check that such a
        /// table exists.
        /// </summary>
        private string _cc_contable;
        private string _cc_template;
        private string _cc_contemplate;
        /// <summary>
        /// cc_Type and cc_Tax are nullable ints with no allowed range defined here, so a caller
        /// must handle null before sorting or branching on them.
        /// </summary>
        private int? _cc_type;
        private string _cc_domain;
        private string _cc_title;
        private string _cc_keywords;
        private string _cc_description;
        private string _cc_con;
        private string _cc_pic;
        private DateTime? _cc_addtime;

        /// <summary>
        /// The constructor is empty, so no field, including the add time, gets any default beyond
        /// the language's own.
        /// </summary>
        public dorbefen_CustomClass()
        { }
        /// <summary>
        /// 自定义内容列表ID
        /// </summary>
        public int cc_ID
        {
            set { _cc_id = value; }
            get { return _cc_id; }
        }
        /// <summary>
        /// 自定义内容列表名称
        /// </summary>
        public string cc_Name
        {
            set { _cc_name = value; }
            get { return _cc_name; }
        }

        /// <summary>
        /// This field is declared apart from the other fields but is used the same way. It is an
        /// int? while cc_ID is a plain int, so a list with no parent can leave it null, and no
        /// check ties it to an existing cc_ID.
        /// </summary>
        private int? _cc_p_id;
        /// <summary>
        /// 上级自定义内容列表ID
        /// </summary>
        public int? cc_P_id
        {
            set { _cc_p_id = value; }
            get { return _cc_p_id; }
        }


        /// <summary>
        /// 自定义内容列表生成文件夹
        /// </summary>
        public string cc_Dirname
        {
            set { _cc_dirname = value; }
            get { return _cc_dirname; }
        }
        /// <summary>
        /// 自定义内容列表生成文件名
        /// </summary>
        public string cc_HtmlFile
        {
            set { _cc_htmlfile = value; }
            get { return _cc_htmlfile; }
        }
        /// <summary>
        /// 自定义内容列表生成列表页
        /// </summary>
        public string cc_Link
        {
            set { _cc_link = value; }
            get { return _cc_link; }
        }
        /// <summary>
        /// 自定义内容列表序列
        /// </summary>
        public int? cc_Tax
        {
            set { _cc_tax = value; }
            get { return _cc_tax; }
        }
        /// <summary>
        /// 自定义内容列表状态
        /// </summary>
        public string cc_Display
        {
            set { _cc_display = value; }
            get { return _cc_display; }
        }

        /// <summary>
        /// 自定义内容列表对应的内容数据表
        /// </summary>
        public string cc_ConTable
        {
            set { _cc_contable = value; }
            get { return _cc_contable; }
        }
        /// <summary>
        /// 自定义内容列表封面模板
        /// </summary>
        public string cc_Template
        {
            set { _cc_template = value; }
            get { return _cc_template; }
        }
        /// <summary>
        /// 自定义内容列表内容页模板
        /// </summary>
        public string cc_Contemplate
        {
            set { _cc_contemplate = value; }
            get { return _cc_contemplate; }
        }
        /// <summary>
        /// 自定义内容列表类型
        /// </summary>
        public int? cc_Type
        {
            set { _cc_type = value; }
            get { return _cc_type; }
        }
        /// <summary>
        /// 自定义内容列表域名
        /// </summary>
        public string cc_Domain
        {
            set { _cc_domain = value; }
            get { return _cc_domain; }
        }
        /// <summary>
        /// 自定义内容列表SEO标题
        /// </summary>
        public string cc_Title
        {
            set { _cc_title = value; }
            get { return _cc_title; }
        }
        /// <summary>
        /// 自定义内容列表SEO关键字
        /// </summary>
        public string cc_KeyWords
        {
            set { _cc_keywords = value; }
            get { return _cc_keywords; }
        }
        /// <summary>
        /// 自定义内容列表SEO描述
        /// </summary>
        public string cc_Description
        {
            set { _cc_description = value; }
            get { return _cc_description; }
        }
        /// <summary>
        /// 自定义内容列表备注
        /// </summary>
        public string cc_Con
        {
            set { _cc_con = value; }
            get { return _cc_con; }
        }
        /// <summary>
        /// 自定义内容列表图片地址
        /// </summary>
        public string cc_Pic
        {
            set { _cc_pic = value; }
            get { return _cc_pic; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? cc_AddTime
        {
            set { _cc_addtime = value; }
            get { return _cc_addtime; }
        }
        #endregion Model
    }
}
