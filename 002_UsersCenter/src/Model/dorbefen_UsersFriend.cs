/*
 * Serializable holder for one friend row: the DAL fills it in GetModel and reads it in Add and
 * Update.
 */
using System;
namespace UsersCenter.Model
{
	/// <summary>
	/// dorbefen_UsersFriend:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_UsersFriend
	{
		public dorbefen_UsersFriend()
		{}
		#region Model
		/// <summary>
		/// Defaults to 0 until GetModel or a caller sets it.
		/// </summary>
		private int _uf_id;
		private int? _uf_friend_uid;
		private int? _uf_uid;
		private int? _uf_state;
		private DateTime? _uf_addtime;
		public int uf_ID
		{
			set{ _uf_id=value;}
			get{return _uf_id;}
		}
		public int? uf_Friend_Uid
		{
			set{ _uf_friend_uid=value;}
			get{return _uf_friend_uid;}
		}
		public int? uf_Uid
		{
			set{ _uf_uid=value;}
			get{return _uf_uid;}
		}
		public int? uf_State
		{
			set{ _uf_state=value;}
			get{return _uf_state;}
		}
		public DateTime? uf_AddTime
		{
			set{ _uf_addtime=value;}
			get{return _uf_addtime;}
		}
		#endregion Model
	}
}
