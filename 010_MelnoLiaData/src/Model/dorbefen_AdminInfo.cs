using System;
using System.Data.SqlClient;

namespace MelnoLia.Data.Model
{	
	/// <summary>
	/// 表[dorbefen_AdminInfo]的实体类
	///</summary>
	[Serializable]
	public class dorbefen_AdminInfo
	{
		#region 字段
		private int _adm_id;
		private string _adm_uname;
		private string _adm_upassword;
		/// <summary>
		/// A bool, so a new instance starts false, which means the account is not enabled until
		/// this is set.
		/// </summary>
		private bool _adm_unlock;
		private string _adm_truename;
		private string _adm_email;
		private string _adm_mphone;
		/// <summary>
		/// The two reserved strings have no meaning fixed here, and both start null.
		/// </summary>
		private string _adm_con1;
		private string _adm_con2;
		/// <summary>
		/// Null until set. Unlike dorbefen_Content, no construction time is stamped here.
		/// </summary>
		private Nullable<DateTime> _adm_addtime;
		#endregion

		#region 构造函数
		/// <summary>
		/// Serializable, so every private field, password included, is written out when an instance
		/// is serialized.
		/// </summary>
		public dorbefen_AdminInfo() {}
		#endregion
		
		#region 属性
		/// <summary>
		/// 管理员ID
		///</summary>
		public int adm_ID
		{
			get{ return _adm_id;}
			set{ _adm_id=value;}
		}
		/// <summary>
		/// 用户名
		///</summary>
		public string adm_UName
		{
			get{ return _adm_uname;}
			set{ _adm_uname=value;}
		}
		/// <summary>
		/// 登录密码
		///</summary>
		public string adm_UPassword
		{
			get{ return _adm_upassword;}
			set{ _adm_upassword=value;}
		}
		/// <summary>
		/// 是否启用
		///</summary>
		public bool adm_Unlock
		{
			get{ return _adm_unlock;}
			set{ _adm_unlock=value;}
		}
		/// <summary>
		/// 管理员真实姓名
		///</summary>
		public string adm_TrueName
		{
			get{ return _adm_truename;}
			set{ _adm_truename=value;}
		}
		/// <summary>
		/// 站点Email
		///</summary>
		public string adm_Email
		{
			get{ return _adm_email;}
			set{ _adm_email=value;}
		}
		/// <summary>
		/// 联系电话
		///</summary>
		public string adm_Mphone
		{
			get{ return _adm_mphone;}
			set{ _adm_mphone=value;}
		}
		/// <summary>
		/// 保留字段
		///</summary>
		public string adm_con1
		{
			get{ return _adm_con1;}
			set{ _adm_con1=value;}
		}
		/// <summary>
		/// 保留字段
		///</summary>
		public string adm_con2
		{
			get{ return _adm_con2;}
			set{ _adm_con2=value;}
		}
		/// <summary>
		/// 添加日期
		///</summary>
		public Nullable<DateTime> adm_AddTime
		{
			get{ return _adm_addtime;}
			set{ _adm_addtime=value;}
		}
		#endregion
	}
}
