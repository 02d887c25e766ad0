/*
 * Holds one question category from dorbefen_Ask_Class as a serializable object, with four private
 * fields behind plain get/set properties and no checks.
 */
using System;
using System.Data.SqlClient;

namespace MelnoLia.Data.Model
{	
	/// <summary>
	/// 表[dorbefen_Ask_Class]的实体类
	///</summary>
	[Serializable]
	public class dorbefen_Ask_Class
	{
		#region 字段
		private int _ask_class_id;
		private string _ask_class_name;
		/// <summary>
		/// The parent id is a string while the category's own id is an int, so matching a parent to
		/// an ask_Class_ID needs a conversion; a null or empty parent string is stored as is.
		/// </summary>
		private string _ask_class_parent_id;
		private Nullable<DateTime> _ask_class_addtime;
		#endregion

		#region 构造函数
		public dorbefen_Ask_Class() {}
		#endregion
		
		#region 属性
		/// <summary>
		/// 分类ID
		///</summary>
		public int ask_Class_ID
		{
			get{ return _ask_class_id;}
			set{ _ask_class_id=value;}
		}
		/// <summary>
		/// 分类名称
		///</summary>
		public string ask_Class_Name
		{
			get{ return _ask_class_name;}
			set{ _ask_class_name=value;}
		}
		/// <summary>
		/// 父ID
		///</summary>
		public string ask_Class_Parent_Id
		{
			get{ return _ask_class_parent_id;}
			set{ _ask_class_parent_id=value;}
		}
		/// <summary>
		/// 添加时间
		///</summary>
		public Nullable<DateTime> ask_Class_AddTime
		{
			get{ return _ask_class_addtime;}
			set{ _ask_class_addtime=value;}
		}
		#endregion
	}
}
