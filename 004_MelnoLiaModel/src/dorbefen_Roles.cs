using System;
namespace MelnoLia.Model
{
	/// <summary>
	/// 角色表
	/// </summary>
	public class dorbefen_Roles
	{
		#region Model
		/// <summary>
		/// The ID defaults to 0 until it is loaded or assigned.
		/// </summary>
		private int _r_id;
		/// <summary>
		/// Nothing here requires the name to be unique or non-empty.
		/// </summary>
		private string _r_name;
		/// <summary>
		/// The add time is not set automatically.
		/// </summary>
		private DateTime? _r_addtime;
		/// <summary>
		/// 角色ID
		/// </summary>
		public int r_ID
		{
			set{ _r_id=value;}
			get{return _r_id;}
		}
		/// <summary>
		/// 角色名称
		/// </summary>
		public string r_Name
		{
			set{ _r_name=value;}
			get{return _r_name;}
		}
		/// <summary>
		/// 添加时间
		/// </summary>
		public DateTime? r_AddTime
		{
			set{ _r_addtime=value;}
			get{return _r_addtime;}
		}
		#endregion Model

	}
}
