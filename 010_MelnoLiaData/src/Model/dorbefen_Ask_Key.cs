using System;
using System.Data.SqlClient;

namespace MelnoLia.Data.Model
{	
	/// <summary>
	/// 表[dorbefen_Ask_Key]的实体类
	///</summary>
	[Serializable]
	public class dorbefen_Ask_Key
	{
		#region 字段
		private int _ask_key_id;
		private string _ask_key_con;
		/// <summary>
		/// An int, matching dorbefen_Ask_Top.ask_Top_ID, the question this row answers.
		/// </summary>
		private int _ask_key_top_id;
		private string _ask_key_author;
		/// <summary>
		/// State and reply mode each define only 1 and 2. A new instance starts at 0 for both, so
		/// callers must set them.
		/// </summary>
		private int _ask_key_state;
		private int _ask_key_ar;
		private string _ask_key_cip;
		/// <summary>
		/// Null until set. The property keeps the spelling AddiTme, and callers bind to that name.
		/// </summary>
		private Nullable<DateTime> _ask_key_additme;
		#endregion

		#region 构造函数
		public dorbefen_Ask_Key() {}
		#endregion
		
		#region 属性
		/// <summary>
		/// ID
		///</summary>
		public int ask_Key_ID
		{
			get{ return _ask_key_id;}
			set{ _ask_key_id=value;}
		}
		/// <summary>
		/// 回答内容
		///</summary>
		public string ask_Key_Con
		{
			get{ return _ask_key_con;}
			set{ _ask_key_con=value;}
		}
		/// <summary>
		/// 关联ID
		///</summary>
		public int ask_Key_Top_Id
		{
			get{ return _ask_key_top_id;}
			set{ _ask_key_top_id=value;}
		}
		/// <summary>
		/// 回答作者
		///</summary>
		public string ask_Key_Author
		{
			get{ return _ask_key_author;}
			set{ _ask_key_author=value;}
		}
		/// <summary>
		/// 审核状态(1,通过2,等待过滤)
		///</summary>
		public int ask_Key_State
		{
			get{ return _ask_key_state;}
			set{ _ask_key_state=value;}
		}
		/// <summary>
		/// 回复方式(1,后台回复2,前台回答)
		///</summary>
		public int ask_Key_Ar
		{
			get{ return _ask_key_ar;}
			set{ _ask_key_ar=value;}
		}
		/// <summary>
		/// 回答IP
		///</summary>
		public string ask_Key_Cip
		{
			get{ return _ask_key_cip;}
			set{ _ask_key_cip=value;}
		}
		/// <summary>
		/// 回答时间
		///</summary>
		public Nullable<DateTime> ask_Key_AddiTme
		{
			get{ return _ask_key_additme;}
			set{ _ask_key_additme=value;}
		}
		#endregion
	}
}
