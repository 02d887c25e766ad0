/*
 * Defines the labels for one extension-field type: a type name and fifteen numbered name strings
 * that give meaning to the equally numbered value slots of dorbefen_FieldCon. Each property wraps
 * one private field with no checks, and there is no indexed access, so code choosing slot N must
 * name extf_NameN directly.
 */
using System;
namespace MelnoLia.Model
{	/// <summary>
    /// 扩展字段类型表
	/// </summary>
    public class dorbefen_ExtField
	{
        public dorbefen_ExtField()
		{}
		#region Model
        /// <summary>
        /// Defines up to fifteen custom field names for one type. A dorbefen_FieldCon row stores its
        /// values in slots with the same numbers, linked by fiec_Extf_Id.
        /// </summary>
        private int _extf_id;
        /// <summary>
        /// extf_Type_Name is a free string; nothing here keeps it unique, so two types may share a
        /// name and only extf_ID tells them apart.
        /// </summary>
        private string _extf_type_name;
        /// <summary>
        /// A null name means that slot has no label. For example, with extf_ID 7 and only
        /// extf_Name1 to extf_Name3 set, a dorbefen_FieldCon row with fiec_Extf_Id 7 has labels for
        /// fiec_Con1 to fiec_Con3 only.
        /// </summary>
        private string _extf_name1;
        private string _extf_name2;
        private string _extf_name3;
        private string _extf_name4;
        private string _extf_name5;
        private string _extf_name6;
        private string _extf_name7;
        private string _extf_name8;
        private string _extf_name9;
        private string _extf_name10;
        private string _extf_name11;
        private string _extf_name12;
        private string _extf_name13;
        private string _extf_name14;
        /// <summary>
        /// Fifteen is the fixed upper limit. A type needing more fields cannot fit without new
        /// properties here and in dorbefen_FieldCon.
        /// </summary>
        private string _extf_name15;
        /// <summary>
        /// extf_AddTime is nullable and the constructor is empty, so it stays null until assigned.
        /// </summary>
        private DateTime? _extf_addtime;
        /// <summary>
        /// extf_ID is a plain int and starts at 0 until assigned.
        /// </summary>
        public int extf_ID
        {
            set { _extf_id = value; }
            get { return _extf_id; }
        }
        public string extf_Type_Name
        {
            set { _extf_type_name = value; }
            get { return _extf_type_name; }
        }
        /// <summary>
        /// Names match slots by number only, so renaming extf_Name2 relabels whatever every row
        /// linked to this type holds in fiec_Con2, since the stored values do not move.
        /// </summary>
        public string extf_Name1
        {
            set { _extf_name1 = value; }
            get { return _extf_name1; }
        }
        public string extf_Name2
        {
            set { _extf_name2 = value; }
            get { return _extf_name2; }
        }
        public string extf_Name3
        {
            set { _extf_name3 = value; }
            get { return _extf_name3; }
        }
        public string extf_Name4
        {
            set { _extf_name4 = value; }
            get { return _extf_name4; }
        }
        public string extf_Name5
        {
            set { _extf_name5 = value; }
            get { return _extf_name5; }
        }
        public string extf_Name6
        {
            set { _extf_name6 = value; }
            get { return _extf_name6; }
        }
        public string extf_Name7
        {
            set { _extf_name7 = value; }
            get { return _extf_name7; }
        }
        public string extf_Name8
        {
            set { _extf_name8 = value; }
            get { return _extf_name8; }
        }
        public string extf_Name9
        {
            set { _extf_name9 = value; }
            get { return _extf_name9; }
        }
        public string extf_Name10
        {
            set { _extf_name10 = value; }
            get { return _extf_name10; }
        }
        public string extf_Name11
        {
            set { _extf_name11 = value; }
            get { return _extf_name11; }
        }
        public string extf_Name12
        {
            set { _extf_name12 = value; }
            get { return _extf_name12; }
        }
        public string extf_Name13
        {
            set { _extf_name13 = value; }
            get { return _extf_name13; }
        }
        public string extf_Name14
        {
            set { _extf_name14 = value; }
            get { return _extf_name14; }
        }
        public string extf_Name15
        {
            set { _extf_name15 = value; }
            get { return _extf_name15; }
        }
        public DateTime? extf_AddTime
        {
            set { _extf_addtime = value; }
            get { return _extf_addtime; }
        }
        #endregion Model
	}
}
