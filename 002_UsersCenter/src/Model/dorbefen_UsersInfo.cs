/*
 * Holds one user record as a flat set of values. Each value lives in a private field and is
 * exposed through a property whose setter stores whatever it is given and whose getter returns it
 * unchanged. There are no checks, conversions or links between fields. Instances start empty
 * through the parameterless constructor and are filled by assigning properties. The Serializable
 * attribute lets runtime serializers that honour it copy the object field by field.
 */
using System;
namespace UsersCenter.Model
{
	/// <summary>
	/// dorbefen_UsersInfo:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_UsersInfo
	{
		/// <summary>
		/// Leaves every field at its default: zero for the id, and null for the strings, the
		/// nullable numbers and the date.
		/// </summary>
		public dorbefen_UsersInfo()
		{}
		#region Model
		/// <summary>
		/// The id is the only non-nullable int, so an unset record reads 0 rather than null.
		/// </summary>
		private int _ui_id;
		private string _ui_name;
		private string _ui_password;
		private string _ui_nickname;
		private string _ui_avatar;
		private string _ui_span;
		private string _ui_truename;
		/// <summary>
		/// Nullable value types let a missing value be told apart from an actual zero.
		/// </summary>
		private int? _ui_sex;
		/// <summary>
		/// The birth date is kept as a string, so no date format is enforced here.
		/// </summary>
		private string _ui_birthdate;
		private string _ui_idcard;
		private string _ui_email;
		private int? _ui_qq;
		private string _ui_phone;
		private string _ui_mphone;
		private string _ui_zone;
		private string _ui_address;
		private string _ui_occupation;
		private int? _ui_post;
		private string _ui_homepage;
		private string _ui_cip;
		/// <summary>
		/// Gold is the only decimal field, so it can carry fractional amounts.
		/// </summary>
		private decimal? _ui_gold;
		private int? _ui_exp;
		private int? _ui_integral;
		private string _ui_tiwen;
		private string _ui_huida;
		private string _ui_remark1;
		private string _ui_remark2;
		private DateTime? _ui_addtime;
		public int ui_ID
		{
			set{ _ui_id=value;}
			get{return _ui_id;}
		}
		public string ui_Name
		{
			set{ _ui_name=value;}
			get{return _ui_name;}
		}
		public string ui_Password
		{
			set{ _ui_password=value;}
			get{return _ui_password;}
		}
		public string ui_NickName
		{
			set{ _ui_nickname=value;}
			get{return _ui_nickname;}
		}
		public string ui_Avatar
		{
			set{ _ui_avatar=value;}
			get{return _ui_avatar;}
		}
		public string ui_Span
		{
			set{ _ui_span=value;}
			get{return _ui_span;}
		}
		public string ui_TrueName
		{
			set{ _ui_truename=value;}
			get{return _ui_truename;}
		}
		public int? ui_Sex
		{
			set{ _ui_sex=value;}
			get{return _ui_sex;}
		}
		public string ui_BirthDate
		{
			set{ _ui_birthdate=value;}
			get{return _ui_birthdate;}
		}
		public string ui_Idcard
		{
			set{ _ui_idcard=value;}
			get{return _ui_idcard;}
		}
		public string ui_Email
		{
			set{ _ui_email=value;}
			get{return _ui_email;}
		}
		public int? ui_QQ
		{
			set{ _ui_qq=value;}
			get{return _ui_qq;}
		}
		public string ui_Phone
		{
			set{ _ui_phone=value;}
			get{return _ui_phone;}
		}
		public string ui_MPhone
		{
			set{ _ui_mphone=value;}
			get{return _ui_mphone;}
		}
		public string ui_Zone
		{
			set{ _ui_zone=value;}
			get{return _ui_zone;}
		}
		public string ui_Address
		{
			set{ _ui_address=value;}
			get{return _ui_address;}
		}
		public string ui_Occupation
		{
			set{ _ui_occupation=value;}
			get{return _ui_occupation;}
		}
		public int? ui_Post
		{
			set{ _ui_post=value;}
			get{return _ui_post;}
		}
		public string ui_HomePage
		{
			set{ _ui_homepage=value;}
			get{return _ui_homepage;}
		}
		public string ui_Cip
		{
			set{ _ui_cip=value;}
			get{return _ui_cip;}
		}
		public decimal? ui_Gold
		{
			set{ _ui_gold=value;}
			get{return _ui_gold;}
		}
		public int? ui_Exp
		{
			set{ _ui_exp=value;}
			get{return _ui_exp;}
		}
		public int? ui_Integral
		{
			set{ _ui_integral=value;}
			get{return _ui_integral;}
		}
		public string ui_TiWen
		{
			set{ _ui_tiwen=value;}
			get{return _ui_tiwen;}
		}
		public string ui_HuiDa
		{
			set{ _ui_huida=value;}
			get{return _ui_huida;}
		}
		public string ui_Remark1
		{
			set{ _ui_remark1=value;}
			get{return _ui_remark1;}
		}
		public string ui_Remark2
		{
			set{ _ui_remark2=value;}
			get{return _ui_remark2;}
		}
		/// <summary>
		/// The setter accepts null, and nothing here fills in the current time, so the value stays
		/// null until a caller assigns it.
		/// </summary>
		public DateTime? ui_AddTime
		{
			set{ _ui_addtime=value;}
			get{return _ui_addtime;}
		}
		#endregion Model
	}
}
