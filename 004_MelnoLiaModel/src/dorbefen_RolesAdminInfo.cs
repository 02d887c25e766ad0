using System;
namespace MelnoLia.Model
{
	/// <summary>
	/// 管理员角色表
	/// </summary>
	public class dorbefen_RolesAdminInfo
	{
		#region Model
		/// <summary>
		/// Each instance links one administrator to one role. An administrator holding several
		/// roles has several rows.
		/// </summary>
		private int _ra_id;
		/// <summary>
		/// Both link IDs are nullable, so a half-filled link reads null. Check HasValue before
		/// treating it as a valid pairing.
		/// </summary>
		private int? _ra_adm_id;
		private int? _ra_r_id;
		/// <summary>
		/// The add time stays null unless the caller sets it.
		/// </summary>
		private DateTime? _ra_addtime;
		/// <summary>
		/// 管理员角色ID
		/// </summary>
		public int ra_ID
		{
			set{ _ra_id=value;}
			get{return _ra_id;}
		}
		/// <summary>
		/// 管理员编号
		/// </summary>
		public int? ra_Adm_Id
		{
			set{ _ra_adm_id=value;}
			get{return _ra_adm_id;}
		}
		/// <summary>
		/// 角色编号
		/// </summary>
		public int? ra_R_Id
		{
			set{ _ra_r_id=value;}
			get{return _ra_r_id;}
		}
		/// <summary>
		/// 添加时间
		/// </summary>
		public DateTime? ra_AddTime
		{
			set{ _ra_addtime=value;}
			get{return _ra_addtime;}
		}
		#endregion Model

	}
}
