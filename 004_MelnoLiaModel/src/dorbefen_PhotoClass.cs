/*
 * Models one picture entry: title and display strings, body and picture strings, the pc_Pas_TiWen
 * and pc_Pas_HuiDa pair, the publishing fields shared with dorbefen_Special and dorbefen_FieldCon,
 * and pc_PageWay, which only this model has. BuildPhotoClass carries one of these next to its
 * folder, HTML, template and head strings. Each property wraps one private field with no checks.
 */
using System;
namespace MelnoLia.Model
{	/// <summary>
    /// 图片表
	/// </summary>
    public class dorbefen_PhotoClass
	{
        private int _pc_id;
        /// <summary>
        /// pc_Attribute is free text, and no format is enforced here.
        /// </summary>
        private string _pc_attribute;
        private string _pc_title;
        /// <summary>
        /// pc_AbTitle and pc_AbCon are separate strings from pc_Title and pc_Con; neither is
        /// derived from the other, so each must be set on its own.
        /// </summary>
        private string _pc_abtitle;
        /// <summary>
        /// pc_TitleColor is stored as text exactly as set; nothing here checks that it is a valid
        /// colour value.
        /// </summary>
        private string _pc_titlecolor;
        private string _pc_from;
        private string _pc_author;
        private string _pc_abcon;
        private string _pc_con;
        /// <summary>
        /// pc_Pic is one string field; the class itself does not load or check the picture.
        /// </summary>
        private string _pc_pic;
        /// <summary>
        /// pc_Pas_TiWen and pc_Pas_HuiDa are a pair of plain strings with no check between them;
        /// setting one leaves the other unchanged.
        /// </summary>
        private string _pc_pas_tiwen;
        private string _pc_pas_huida;
        private int? _pc_uid;
        private string _pc_ato;
        private string _pc_tags;
        /// <summary>
        /// Exposed as CustomClassId, which does not follow the pc_ prefix. dorbefen_Special and
        /// dorbefen_FieldCon use the same name, so code can handle them alike.
        /// </summary>
        private int? _customclassid;
        private string _pc_htmlfile;
        /// <summary>
        /// pc_HrefUrl and pc_HtmlFile are independent strings; nothing here chooses between them or
        /// requires one when the other is empty.
        /// </summary>
        private string _pc_hrefurl;
        private string _pc_keywords;
        private string _pc_description;
        /// <summary>
        /// pc_AudiTing is int?, so its states are numbers or null, not a bool; the meaning of each
        /// number is not defined here.
        /// </summary>
        private int? _pc_auditing;
        private int? _pc_views;
        /// <summary>
        /// pc_PageWay is a bool that only this model has among the three that share CustomClassId;
        /// it starts false.
        /// </summary>
        private bool _pc_pageway;
        private bool _pc_isallowcomment;
        /// <summary>
        /// pc_IsCreated and pc_Build start false, and this class does not tie them to each other or
        /// to pc_HtmlFile.
        /// </summary>
        private bool _pc_iscreated;
        private bool _pc_build;
        private DateTime? _pc_updatetime;
        private DateTime? _pc_addtime;
		/// <summary>
		/// The constructor is empty, so pc_ID starts at 0 and CustomClassId at null.
		/// </summary>
		public dorbefen_PhotoClass()
		{}
		#region Model
        public int pc_ID
        {
            set { _pc_id = value; }
            get { return _pc_id; }
        }
        public string pc_Attribute
        {
            set { _pc_attribute = value; }
            get { return _pc_attribute; }
        }
        public string pc_Title
        {
            set { _pc_title = value; }
            get { return _pc_title; }
        }
        public string pc_AbTitle
        {
            set { _pc_abtitle = value; }
            get { return _pc_abtitle; }
        }
        public string pc_TitleColor
        {
            set { _pc_titlecolor = value; }
            get { return _pc_titlecolor; }
        }
        public string pc_From
        {
            set { _pc_from = value; }
            get { return _pc_from; }
        }
        public string pc_Author
        {
            set { _pc_author = value; }
            get { return _pc_author; }
        }
        public string pc_AbCon
        {
            set { _pc_abcon = value; }
            get { return _pc_abcon; }
        }
        public string pc_Con
        {
            set { _pc_con = value; }
            get { return _pc_con; }
        }
        public string pc_Pic
        {
            set { _pc_pic = value; }
            get { return _pc_pic; }
        }
        public string pc_Pas_TiWen
        {
            set { _pc_pas_tiwen = value; }
            get { return _pc_pas_tiwen; }
        }
        public string pc_Pas_HuiDa
        {
            set { _pc_pas_huida = value; }
            get { return _pc_pas_huida; }
        }
        public int? pc_Uid
        {
            set { _pc_uid = value; }
            get { return _pc_uid; }
        }
        public string pc_Ato
        {
            set { _pc_ato = value; }
            get { return _pc_ato; }
        }
        public string pc_Tags
        {
            set { _pc_tags = value; }
            get { return _pc_tags; }
        }
        public int? CustomClassId
        {
            set { _customclassid = value; }
            get { return _customclassid; }
        }
        public string pc_HtmlFile
        {
            set { _pc_htmlfile = value; }
            get { return _pc_htmlfile; }
        }
        public string pc_HrefUrl
        {
            set { _pc_hrefurl = value; }
            get { return _pc_hrefurl; }
        }
        public string pc_KeyWords
        {
            set { _pc_keywords = value; }
            get { return _pc_keywords; }
        }
        public string pc_Description
        {
            set { _pc_description = value; }
            get { return _pc_description; }
        }
        public int? pc_AudiTing
        {
            set { _pc_auditing = value; }
            get { return _pc_auditing; }
        }
        public int? pc_Views
        {
            set { _pc_views = value; }
            get { return _pc_views; }
        }
        public bool pc_PageWay
        {
            set { _pc_pageway = value; }
            get { return _pc_pageway; }
        }
        public bool pc_IsAllowComment
        {
            set { _pc_isallowcomment = value; }
            get { return _pc_isallowcomment; }
        }
        public bool pc_IsCreated
        {
            set { _pc_iscreated = value; }
            get { return _pc_iscreated; }
        }
        public bool pc_Build
        {
            set { _pc_build = value; }
            get { return _pc_build; }
        }
        public DateTime? pc_UpDateTime
        {
            set { _pc_updatetime = value; }
            get { return _pc_updatetime; }
        }
        public DateTime? pc_AddTime
        {
            set { _pc_addtime = value; }
            get { return _pc_addtime; }
        }
		#endregion Model

	}
}
