/*
 * Holds one dorbefen_UsersMessaggio row as a serializable object that the data-access class of the
 * same name fills and reads.
 */
using System;
namespace UsersCenter.Model
{
	/// <summary>
	/// dorbefen_UsersMessaggio:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_UsersMessaggio
	{
		public dorbefen_UsersMessaggio()
		{}
		#region Model
		private int _m_id;
		/// <summary>
		/// Nullable types let a NULL column stay null instead of becoming 0 or a default date,
		/// while m_ID is a plain int that reads 0 until it is set.
		/// </summary>
		private int? _m_send_uid;
		private int? _m_post_uid;
		private int? _m_state;
		private DateTime? _m_addtime;
		public int m_ID
		{
			set{ _m_id=value;}
			get{return _m_id;}
		}
		private string _m_title;
		public string m_Title
		{
			set{ _m_title=value;}
			get{return _m_title;}
		}
		private string _m_con;
		public string m_Con
		{
			set{ _m_con=value;}
			get{return _m_con;}
		}
		public int? m_Send_Uid
		{
			set{ _m_send_uid=value;}
			get{return _m_send_uid;}
		}
		public int? m_Post_Uid
		{
			set{ _m_post_uid=value;}
			get{return _m_post_uid;}
		}
		public int? m_State
		{
			set{ _m_state=value;}
			get{return _m_state;}
		}
		public DateTime? m_AddTime
		{
			set{ _m_addtime=value;}
			get{return _m_addtime;}
		}
		#endregion Model

	}
}
