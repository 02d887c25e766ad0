/*
 * Holds one row that pairs an admin id with a role id and carries an optional add time, as a
 * serializable set of get/set properties over private fields.
 */
namespace MelnoLia.Data.Model
{
	using System;
	
	/// <summary>
	/// dorbefen_RolesAdminInfo:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_RolesAdminInfo
	{
		public dorbefen_RolesAdminInfo()
		{}
		#region Model
		private int _ra_id;
		private int _ra_adm_id;
		private int _ra_r_id;
		/// <summary>
		/// Nullable, so a new instance has no add time until a caller assigns one.
		/// </summary>
		private DateTime? _ra_addtime;
		public int ra_ID
		{
			set{ _ra_id=value;}
			get{return _ra_id;}
		}
		public int ra_Adm_Id
		{
			set{ _ra_adm_id=value;}
			get{return _ra_adm_id;}
		}
		public int ra_R_Id
		{
			set{ _ra_r_id=value;}
			get{return _ra_r_id;}
		}
		public DateTime? ra_AddTime
		{
			set{ _ra_addtime=value;}
			get{return _ra_addtime;}
		}
		#endregion Model

	}
}
