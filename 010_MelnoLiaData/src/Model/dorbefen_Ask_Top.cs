using System;
using System.Data.SqlClient;

namespace MelnoLia.Data.Model
{	
	/// <summary>
	/// 表[dorbefen_Ask_Top]的实体类
	///</summary>
	[Serializable]
	public class dorbefen_Ask_Top
	{
		#region 字段
		private int _ask_top_id;
		private string _ask_top_title;
		private string _ask_top_con;
		private string _ask_author;
		/// <summary>
		/// The hit count is an int, capped at 2,147,483,647.
		/// </summary>
		private int _ask_pv;
		/// <summary>
		/// State and reply mode define only 1 and 2. The default 0 matches neither, so set both
		/// before storing.
		/// </summary>
		private int _ask_state;
		/// <summary>
		/// Recommendation is held as an int, not a bool.
		/// </summary>
		private int _ask_int;
		/// <summary>
		/// An int, matching dorbefen_Ask_Class.ask_Class_ID, while that class stores its parent ids as
		/// strings.
		/// </summary>
		private int _ask_cla_id;
		private int _ask_ar;
		private string _ask_cip;
		private Nullable<DateTime> _ask_top_addtime;
		#endregion

		#region 构造函数
		/// <summary>
		/// Serializable, so renaming a field breaks reading older serialized copies.
		/// </summary>
		public dorbefen_Ask_Top() {}
		#endregion
		
		#region 属性
		/// <summary>
		/// ID
		///</summary>
		public int ask_Top_ID
		{
			get{ return _ask_top_id;}
			set{ _ask_top_id=value;}
		}
		/// <summary>
		/// 提问标题
		///</summary>
		public string ask_Top_Title
		{
			get{ return _ask_top_title;}
			set{ _ask_top_title=value;}
		}
		/// <summary>
		/// 提问内容
		///</summary>
		public string ask_Top_Con
		{
			get{ return _ask_top_con;}
			set{ _ask_top_con=value;}
		}
		/// <summary>
		/// 提问作者
		///</summary>
		public string ask_Author
		{
			get{ return _ask_author;}
			set{ _ask_author=value;}
		}
		/// <summary>
		/// 点击量
		///</summary>
		public int ask_Pv
		{
			get{ return _ask_pv;}
			set{ _ask_pv=value;}
		}
		/// <summary>
		/// 审核状态(1,通过2,等待过滤)
		///</summary>
		public int ask_State
		{
			get{ return _ask_state;}
			set{ _ask_state=value;}
		}
		/// <summary>
		/// 推荐
		///</summary>
		public int ask_Int
		{
			get{ return _ask_int;}
			set{ _ask_int=value;}
		}
		/// <summary>
		/// 类型ID
		///</summary>
		public int ask_Cla_Id
		{
			get{ return _ask_cla_id;}
			set{ _ask_cla_id=value;}
		}
		/// <summary>
		/// 回复方式(1,后台回复2,前台回答)
		///</summary>
		public int ask_Ar
		{
			get{ return _ask_ar;}
			set{ _ask_ar=value;}
		}
		/// <summary>
		/// 提问IP
		///</summary>
		public string ask_Cip
		{
			get{ return _ask_cip;}
			set{ _ask_cip=value;}
		}
		/// <summary>
		/// 提问时间
		///</summary>
		public Nullable<DateTime> ask_Top_AddTime
		{
			get{ return _ask_top_addtime;}
			set{ _ask_top_addtime=value;}
		}
		#endregion
	}
}
