/*
 * Carries one setup record: an id, the SetType and IsSetUp integers, a directory path, error log
 * text and two optional times, each stored in a private field behind a plain get/set property.
 */
namespace MelnoLia.Data.Model
{
	using System;
	
	/// <summary>
	/// dorbefen_SetUpPack:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_SetUpPack
	{
		public dorbefen_SetUpPack()
		{}
		#region Model
		private int _id;
		private int _settype;
		/// <summary>
		/// IsSetUp is an int rather than a bool, so any integer is stored as given, and a new
		/// instance starts at 0.
		/// </summary>
		private int _issetup;
		private string _dirpath;
		private string _errorlog;
		/// <summary>
		/// Both SetTime and AddTime start as null until a caller assigns them.
		/// </summary>
		private DateTime? _settime;
		private DateTime? _addtime;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int SetType
		{
			set{ _settype=value;}
			get{return _settype;}
		}
		public int IsSetUp
		{
			set{ _issetup=value;}
			get{return _issetup;}
		}
		public string DirPath
		{
			set{ _dirpath=value;}
			get{return _dirpath;}
		}
		public string ErrorLog
		{
			set{ _errorlog=value;}
			get{return _errorlog;}
		}
		public DateTime? SetTime
		{
			set{ _settime=value;}
			get{return _settime;}
		}
		public DateTime? AddTime
		{
			set{ _addtime=value;}
			get{return _addtime;}
		}
		#endregion Model

	}
}
