/*
 * Models one special-topic entry: title and display strings, tags, an intro picture, author, meta
 * text, file and link targets, and the publishing fields shared with dorbefen_PhotoClass and
 * dorbefen_FieldCon. Each property wraps one private field with no checks, so strings and nullable
 * values start null and bools start false.
 */
using System;
namespace MelnoLia.Model
{	/// <summary>
    /// 专题表
	/// </summary>
    public class dorbefen_Special
	{
        private int _spe_id;
        private string _spe_attribute;
        private string _spe_title;
        /// <summary>
        /// spe_Reading is a plain string; the class has no separate body field like pc_Con, so no
        /// content beyond these strings is stored here.
        /// </summary>
        private string _spe_reading;
        private string _spe_tags;
        /// <summary>
        /// spe_IntroPic holds one string; nothing here loads or checks the picture it names.
        /// </summary>
        private string _spe_intropic;
        private string _spe_author;
        private string _spe_keywords;
        private string _spe_description;
        /// <summary>
        /// spe_HtmlFile and spe_HrefUrl are independent; neither is derived from the other or
        /// required when the other is empty.
        /// </summary>
        private string _spe_htmlfile;
        private string _spe_hrefurl;
        private string _spe_ato;
        /// <summary>
        /// spe_Uid is nullable, so an entry can carry no user id.
        /// </summary>
        private int? _spe_uid;
        /// <summary>
        /// The backing field keeps the spe_ prefix, but the property is CustomClassId so it matches
        /// dorbefen_PhotoClass and dorbefen_FieldCon.
        /// </summary>
        private int? _spe_customclassid;
        /// <summary>
        /// spe_AudiTing is int?, the same type as pc_AudiTing and fiec_AudiTing, so code that
        /// treats the three models alike can use the same values; their meaning is not defined
        /// here.
        /// </summary>
        private int? _spe_auditing;
        /// <summary>
        /// spe_Views is int?; as null + 1 is null in C#, a counter must replace null with 0 before
        /// adding.
        /// </summary>
        private int? _spe_views;
        private bool _spe_isallowcomment;
        /// <summary>
        /// spe_IsCreated and spe_Build both start false, and nothing in this class keeps them in
        /// step.
        /// </summary>
        private bool _spe_iscreated;
        private bool _spe_build;
        private DateTime? _spe_updatetime;
        private DateTime? _spe_addtime;
		/// <summary>
		/// The empty constructor leaves spe_ID at 0 and CustomClassId null, so a new object belongs
		/// to no custom class.
		/// </summary>
		public dorbefen_Special()
		{}
		#region Model
        public int spe_ID
        {
            set { _spe_id = value; }
            get { return _spe_id; }
        }
        public string spe_Attribute
        {
            set { _spe_attribute = value; }
            get { return _spe_attribute; }
        }
        public string spe_Title
        {
            set { _spe_title = value; }
            get { return _spe_title; }
        }
        public string spe_Reading
        {
            set { _spe_reading = value; }
            get { return _spe_reading; }
        }
        public string spe_Tags
        {
            set { _spe_tags = value; }
            get { return _spe_tags; }
        }
        public string spe_IntroPic
        {
            set { _spe_intropic = value; }
            get { return _spe_intropic; }
        }
        public string spe_Author
        {
            set { _spe_author = value; }
            get { return _spe_author; }
        }
        public string spe_KeyWords
        {
            set { _spe_keywords = value; }
            get { return _spe_keywords; }
        }
        public string spe_Description
        {
            set { _spe_description = value; }
            get { return _spe_description; }
        }
        public string spe_HtmlFile
        {
            set { _spe_htmlfile = value; }
            get { return _spe_htmlfile; }
        }
        public string spe_HrefUrl
        {
            set { _spe_hrefurl = value; }
            get { return _spe_hrefurl; }
        }
        public string spe_Ato
        {
            set { _spe_ato = value; }
            get { return _spe_ato; }
        }
        public int? spe_Uid
        {
            set { _spe_uid = value; }
            get { return _spe_uid; }
        }
        public int? CustomClassId
        {
            set { _spe_customclassid = value; }
            get { return _spe_customclassid; }
        }
        public int? spe_AudiTing
        {
            set { _spe_auditing = value; }
            get { return _spe_auditing; }
        }
        public int? spe_Views
        {
            set { _spe_views = value; }
            get { return _spe_views; }
        }
        public bool spe_IsAllowComment
        {
            set { _spe_isallowcomment = value; }
            get { return _spe_isallowcomment; }
        }
        public bool spe_IsCreated
        {
            set { _spe_iscreated = value; }
            get { return _spe_iscreated; }
        }
        public bool spe_Build
        {
            set { _spe_build = value; }
            get { return _spe_build; }
        }
        public DateTime? spe_UpDateTime
        {
            set { _spe_updatetime = value; }
            get { return _spe_updatetime; }
        }
        public DateTime? spe_AddTime
        {
            set { _spe_addtime = value; }
            get { return _spe_addtime; }
        }
		#endregion Model

	}
}
