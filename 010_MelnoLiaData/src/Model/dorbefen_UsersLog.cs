/*
 * Holds one user log entry: a ul_Uid, the ul_Con text, a ul_Url, a ul_Type string and an optional
 * add time.
 */
namespace MelnoLia.Data.Model
{
	using System;
	
	/// <summary>
	/// dorbefen_UsersLog:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_UsersLog
	{
		public dorbefen_UsersLog()
		{}
		#region Model
		private int _ul_id;
		private int _ul_uid;
		private string _ul_con;
		private string _ul_url;
		/// <summary>
		/// ul_Type is a string here, while dorbefen_System_Log keeps its log type as an int.
		/// </summary>
		private string _ul_type;
		/// <summary>
		/// Null until assigned.
		/// </summary>
		private DateTime? _ul_addtime;
		public int ul_ID
		{
			set{ _ul_id=value;}
			get{return _ul_id;}
		}
		public int ul_Uid
		{
			set{ _ul_uid=value;}
			get{return _ul_uid;}
		}
		public string ul_Con
		{
			set{ _ul_con=value;}
			get{return _ul_con;}
		}
		public string ul_Url
		{
			set{ _ul_url=value;}
			get{return _ul_url;}
		}
		public string ul_Type
		{
			set{ _ul_type=value;}
			get{return _ul_type;}
		}
		public DateTime? ul_AddTime
		{
			set{ _ul_addtime=value;}
			get{return _ul_addtime;}
		}
		#endregion Model
	}
}
