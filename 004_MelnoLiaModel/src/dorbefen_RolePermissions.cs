using System;
namespace MelnoLia.Model
{
	/// <summary>
	/// 角色权限表
	/// </summary>
	public class dorbefen_RolePermissions
	{
		#region Model
        
		/// <summary>
		/// Each instance grants one permission to one role. A role with many permissions has one
		/// row per permission.
		/// </summary>
		private int _rp_id;
		/// <summary>
		/// The role ID and permission ID are nullable and read null when unset. Callers must check
		/// them before use.
		/// </summary>
		private int? _rp_r_id;
		private int? _rp_per_id;
		/// <summary>
		/// The add time stays null unless it is assigned.
		/// </summary>
		private DateTime? _rp_addtime;
		/// <summary>
		/// 角色权限ID
		/// </summary>
		public int rp_ID
		{
			set{ _rp_id=value;}
			get{return _rp_id;}
		}
		/// <summary>
		/// 角色ID
		/// </summary>
		public int? rp_R_Id
		{
			set{ _rp_r_id=value;}
			get{return _rp_r_id;}
		}
		/// <summary>
		/// 权限ID
		/// </summary>
		public int? rp_Per_Id
		{
			set{ _rp_per_id=value;}
			get{return _rp_per_id;}
		}
		/// <summary>
		/// 添加时间
		/// </summary>
		public DateTime? rp_AddTime
		{
			set{ _rp_addtime=value;}
			get{return _rp_addtime;}
		}
		#endregion Model

	}
}
