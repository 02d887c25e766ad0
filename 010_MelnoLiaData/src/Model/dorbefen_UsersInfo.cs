/*
 * Holds one user account row: the login name and password, and profile text such as nickname,
 * avatar, signature, real name, ID card, contact and address fields. It also has numeric sex, post
 * code, state, experience and integral values, a nullable decimal gold value, two spare remark
 * strings, and add and update times. Every value sits in a private field behind a get/set property
 * with no checks, so whatever a caller or data layer assigns is kept exactly as given.
 */
namespace MelnoLia.Data.Model
{
	using System;
	
	/// <summary>
	/// dorbefen_UsersInfo:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_UsersInfo
	{
		public dorbefen_UsersInfo()
		{}
		#region Model
		private int _ui_id;
		private string _ui_name;
		private string _ui_password;
		private string _ui_nickname;
		private string _ui_avatar;
		private string _ui_span;
		private string _ui_truename;
		/// <summary>
		/// ui_Sex is an int; its summary names 0 and 1, but any integer is stored, and a new user
		/// starts at 0.
		/// </summary>
		private int _ui_sex;
		/// <summary>
		/// The birth date is a string rather than a DateTime, so no parsing or range check happens
		/// here, and its format is whatever the caller supplies.
		/// </summary>
		private string _ui_birthdate;
		private string _ui_idcard;
		private string _ui_email;
		private string _ui_qq;
		private string _ui_phone;
		private string _ui_mphone;
		private string _ui_zone;
		private string _ui_address;
		private string _ui_occupation;
		/// <summary>
		/// ui_Post is an int, so a post code entered as 012345 is held and returned as 12345.
		/// </summary>
		private int _ui_post;
		private string _ui_homepage;
		private string _ui_cip;
		/// <summary>
		/// ui_Gold is the only nullable number in this class, so it reads as null rather than 0
		/// until assigned, and any sum over it must handle null.
		/// </summary>
		private decimal? _ui_gold;
		/// <summary>
		/// ui_Exp and ui_Integral are plain ints with no bounds, and both start at 0.
		/// </summary>
		private int _ui_exp;
		private int _ui_integral;
		/// <summary>
		/// ui_TiWen and ui_HuiDa are strings, so callers that treat them as counts must parse them,
		/// and a new user holds null in both.
		/// </summary>
		private string _ui_tiwen;
		private string _ui_huida;
		/// <summary>
		/// ui_State starts at 0, and this class gives no meaning to its values.
		/// </summary>
		private int _ui_state;
		private string _ui_remark1;
		private string _ui_remark2;
		/// <summary>
		/// Both times start as null; unlike several other user records, no DateTime.Now default is
		/// set here.
		/// </summary>
		private DateTime? _ui_addtime;
		private DateTime? _ui_uptime;
		public int ui_ID
		{
			set{ _ui_id=value;}
			get{return _ui_id;}
		}
		/// <summary>
		/// 用户名
		/// </summary>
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
		/// <summary>
		/// 昵称
		/// </summary>
		public string ui_NickName
		{
			set{ _ui_nickname=value;}
			get{return _ui_nickname;}
		}
		/// <summary>
		/// 头像
		/// </summary>
		public string ui_Avatar
		{
			set{ _ui_avatar=value;}
			get{return _ui_avatar;}
		}
		/// <summary>
		/// 签名
		/// </summary>
		public string ui_Span
		{
			set{ _ui_span=value;}
			get{return _ui_span;}
		}
		/// <summary>
		/// 真实姓名
		/// </summary>
		public string ui_TrueName
		{
			set{ _ui_truename=value;}
			get{return _ui_truename;}
		}
		/// <summary>
		/// 性别 0女，1男
		/// </summary>
		public int ui_Sex
		{
			set{ _ui_sex=value;}
			get{return _ui_sex;}
		}
		public string ui_BirthDate
		{
			set{ _ui_birthdate=value;}
			get{return _ui_birthdate;}
		}
		/// <summary>
		/// 身份证号码
		/// </summary>
		public string ui_Idcard
		{
			set{ _ui_idcard=value;}
			get{return _ui_idcard;}
		}
		/// <summary>
		/// 邮箱
		/// </summary>
		public string ui_Email
		{
			set{ _ui_email=value;}
			get{return _ui_email;}
		}
		/// <summary>
		/// QQ
		/// </summary>
		public string ui_QQ
		{
			set{ _ui_qq=value;}
			get{return _ui_qq;}
		}
		/// <summary>
		/// 电话
		/// </summary>
		public string ui_Phone
		{
			set{ _ui_phone=value;}
			get{return _ui_phone;}
		}
		/// <summary>
		/// 手机
		/// </summary>
		public string ui_MPhone
		{
			set{ _ui_mphone=value;}
			get{return _ui_mphone;}
		}
		/// <summary>
		/// 地区
		/// </summary>
		public string ui_Zone
		{
			set{ _ui_zone=value;}
			get{return _ui_zone;}
		}
		/// <summary>
		/// 地址
		/// </summary>
		public string ui_Address
		{
			set{ _ui_address=value;}
			get{return _ui_address;}
		}
		/// <summary>
		/// 答疑方向
		/// </summary>
		public string ui_Occupation
		{
			set{ _ui_occupation=value;}
			get{return _ui_occupation;}
		}
		/// <summary>
		/// 邮编
		/// </summary>
		public int ui_Post
		{
			set{ _ui_post=value;}
			get{return _ui_post;}
		}
		public string ui_HomePage
		{
			set{ _ui_homepage=value;}
			get{return _ui_homepage;}
		}
		/// <summary>
		/// CIP
		/// </summary>
		public string ui_Cip
		{
			set{ _ui_cip=value;}
			get{return _ui_cip;}
		}
		/// <summary>
		/// 积分
		/// </summary>
		public decimal? ui_Gold
		{
			set{ _ui_gold=value;}
			get{return _ui_gold;}
		}
		/// <summary>
		/// 经验
		/// </summary>
		public int ui_Exp
		{
			set{ _ui_exp=value;}
			get{return _ui_exp;}
		}
		/// <summary>
		/// 积分
		/// </summary>
		public int ui_Integral
		{
			set{ _ui_integral=value;}
			get{return _ui_integral;}
		}
		/// <summary>
		/// 提问数量
		/// </summary>
		public string ui_TiWen
		{
			set{ _ui_tiwen=value;}
			get{return _ui_tiwen;}
		}
		/// <summary>
		/// 回答数量
		/// </summary>
		public string ui_HuiDa
		{
			set{ _ui_huida=value;}
			get{return _ui_huida;}
		}
		/// <summary>
		/// 状态
		/// </summary>
		public int ui_State
		{
			set{ _ui_state=value;}
			get{return _ui_state;}
		}
		/// <summary>
		/// 备用1
		/// </summary>
		public string ui_Remark1
		{
			set{ _ui_remark1=value;}
			get{return _ui_remark1;}
		}
		/// <summary>
		/// 备用2
		/// </summary>
		public string ui_Remark2
		{
			set{ _ui_remark2=value;}
			get{return _ui_remark2;}
		}
		public DateTime? ui_AddTime
		{
			set{ _ui_addtime=value;}
			get{return _ui_addtime;}
		}
		public DateTime? ui_UpTime
		{
			set{ _ui_uptime=value;}
			get{return _ui_uptime;}
		}
		#endregion Model
	}
}
