/*
 * Models one content row with fifteen string slots, whose meaning comes from the dorbefen_ExtField
 * named by fiec_Extf_Id, followed by the publishing fields shared with dorbefen_PhotoClass and
 * dorbefen_Special. Every property wraps one private field without checks, so strings and nullable
 * values start null and the three bool flags start false.
 */
using System;
namespace MelnoLia.Model
{	/// <summary>
    /// 栏目内容数据表
	/// </summary>
    public class dorbefen_FieldCon
	{
        /// <summary>
        /// Holds one content row whose fifteen value slots are labelled by the dorbefen_ExtField row
        /// given in fiec_Extf_Id.
        /// </summary>
        private int _fiec_id;
        /// <summary>
        /// All fifteen slots are strings whatever the label says, so a slot labelled as a number or
        /// date must be parsed by the reader, and an unset slot is null rather than an empty
        /// string.
        /// </summary>
        private string _fiec_con1;
        private string _fiec_con2;
        private string _fiec_con3;
        private string _fiec_con4;
        private string _fiec_con5;
        private string _fiec_con6;
        private string _fiec_con7;
        private string _fiec_con8;
        private string _fiec_con9;
        private string _fiec_con10;
        private string _fiec_con11;
        private string _fiec_con12;
        private string _fiec_con13;
        private string _fiec_con14;
        /// <summary>
        /// Fifteen slots match the fifteen names in dorbefen_ExtField. Adding a slot here without one
        /// there leaves it unlabelled.
        /// </summary>
        private string _fiec_con15;
        /// <summary>
        /// fiec_Extf_Id is nullable; a row with null here has no dorbefen_ExtField to label its
        /// slots, so its values cannot be named.
        /// </summary>
        private int? _fiec_extf_id;
        /// <summary>
        /// From fiec_Tags down to fiec_AddTime, the fields match the same-named fields of
        /// dorbefen_PhotoClass and dorbefen_Special in name and type, but this class has no
        /// HrefUrl, title or author field.
        /// </summary>
        private string _fiec_tags;
        /// <summary>
        /// Exposed as CustomClassId without the fiec_ prefix, matching dorbefen_PhotoClass and
        /// dorbefen_Special.
        /// </summary>
        private int? _fiec_customclassid;
        /// <summary>
        /// fiec_HtmlFile is stored as given, with no path checks.
        /// </summary>
        private string _fiec_htmlfile;
        private string _fiec_keywords;
        private string _fiec_description;
        private string _fiec_ato;
        private int? _fiec_uid;
        /// <summary>
        /// fiec_AudiTing is an int?, not a bool, so it can hold more than two states as well as
        /// null; what each number means is not defined in this class.
        /// </summary>
        private int? _fiec_auditing;
        /// <summary>
        /// fiec_Views is int?; since null + 1 is null in C#, a counter must treat null as 0 before
        /// adding.
        /// </summary>
        private int? _fiec_views;
        private bool _fiec_isallowcomment;
        /// <summary>
        /// fiec_IsCreated and fiec_Build are separate bools that both start false; nothing here
        /// keeps them consistent with each other or with fiec_HtmlFile.
        /// </summary>
        private bool _fiec_iscreated;
        private bool _fiec_build;
        /// <summary>
        /// fiec_UpDateTime and fiec_AddTime are independent nullable times; the class does not
        /// require the update time to be later than the add time.
        /// </summary>
        private DateTime? _fiec_updatetime;
        private DateTime? _fiec_addtime;
		/// <summary>
		/// The constructor is empty, so a new object has fiec_ID 0 and no link to any type or
		/// custom class.
		/// </summary>
		public dorbefen_FieldCon()
		{}
		#region Model
        public int fiec_ID
        {
            set { _fiec_id = value; }
            get { return _fiec_id; }
        }
        public string fiec_Con1
        {
            set { _fiec_con1 = value; }
            get { return _fiec_con1; }
        }
        public string fiec_Con2
        {
            set { _fiec_con2 = value; }
            get { return _fiec_con2; }
        }
        public string fiec_Con3
        {
            set { _fiec_con3 = value; }
            get { return _fiec_con3; }
        }
        public string fiec_Con4
        {
            set { _fiec_con4 = value; }
            get { return _fiec_con4; }
        }
        public string fiec_Con5
        {
            set { _fiec_con5 = value; }
            get { return _fiec_con5; }
        }
        public string fiec_Con6
        {
            set { _fiec_con6 = value; }
            get { return _fiec_con6; }
        }
        public string fiec_Con7
        {
            set { _fiec_con7 = value; }
            get { return _fiec_con7; }
        }
        public string fiec_Con8
        {
            set { _fiec_con8 = value; }
            get { return _fiec_con8; }
        }
        public string fiec_Con9
        {
            set { _fiec_con9 = value; }
            get { return _fiec_con9; }
        }
        public string fiec_Con10
        {
            set { _fiec_con10 = value; }
            get { return _fiec_con10; }
        }
        public string fiec_Con11
        {
            set { _fiec_con11 = value; }
            get { return _fiec_con11; }
        }
        public string fiec_Con12
        {
            set { _fiec_con12 = value; }
            get { return _fiec_con12; }
        }
        public string fiec_Con13
        {
            set { _fiec_con13 = value; }
            get { return _fiec_con13; }
        }
        public string fiec_Con14
        {
            set { _fiec_con14 = value; }
            get { return _fiec_con14; }
        }
        public string fiec_Con15
        {
            set { _fiec_con15 = value; }
            get { return _fiec_con15; }
        }
        public int? fiec_Extf_Id
        {
            set { _fiec_extf_id = value; }
            get { return _fiec_extf_id; }
        }
        public string fiec_Tags
        {
            set { _fiec_tags = value; }
            get { return _fiec_tags; }
        }
        /// <summary>
        /// CustomClassId is nullable, so a row can belong to no custom class.
        /// </summary>
        public int? CustomClassId
        {
            set { _fiec_customclassid = value; }
            get { return _fiec_customclassid; }
        }
        public string fiec_HtmlFile
        {
            set { _fiec_htmlfile = value; }
            get { return _fiec_htmlfile; }
        }
        public string fiec_KeyWords
        {
            set { _fiec_keywords = value; }
            get { return _fiec_keywords; }
        }
        public string fiec_Description
        {
            set { _fiec_description = value; }
            get { return _fiec_description; }
        }
        public string fiec_Ato
        {
            set { _fiec_ato = value; }
            get { return _fiec_ato; }
        }
        public int? fiec_Uid
        {
            set { _fiec_uid = value; }
            get { return _fiec_uid; }
        }
        public int? fiec_AudiTing
        {
            set { _fiec_auditing = value; }
            get { return _fiec_auditing; }
        }
        public int? fiec_Views
        {
            set { _fiec_views = value; }
            get { return _fiec_views; }
        }
        public bool fiec_IsAllowComment
        {
            set { _fiec_isallowcomment = value; }
            get { return _fiec_isallowcomment; }
        }
        public bool fiec_IsCreated
        {
            set { _fiec_iscreated = value; }
            get { return _fiec_iscreated; }
        }
        public bool fiec_Build
        {
            set { _fiec_build = value; }
            get { return _fiec_build; }
        }
        public DateTime? fiec_UpDateTime
        {
            set { _fiec_updatetime = value; }
            get { return _fiec_updatetime; }
        }
        public DateTime? fiec_AddTime
        {
            set { _fiec_addtime = value; }
            get { return _fiec_addtime; }
        }
		#endregion Model

	}
}
