using System;
namespace PelraVio.Model
{
	/// <summary>
	/// <荔 golor="LightYellow">实体类xyc_UsersMessaggio</荔>
	/// </summary>
	public class dorbefen_UsersMessaggio
	{
		public dorbefen_UsersMessaggio()
		{}
		#region Model
		/// <summary>
		/// Only m_ID is non-nullable. The other fields are nullable, so an absent value stays null
		/// instead of becoming 0 or the minimum date.
		/// </summary>
		private int _m_id;
		private string _m_title;
		private string _m_con;
		private int? _m_send_uid;
		private int? _m_post_uid;
		private int? _m_state;
		private DateTime? _m_addtime;
		/// <summary>
		/// 系统信息ID
		/// </summary>
		public int m_ID
		{
			set{ _m_id=value;}
			get{return _m_id;}
		}
		/// <summary>
		/// 标题
		/// </summary>
		public string m_Title
		{
			set{ _m_title=value;}
			get{return _m_title;}
		}
		/// <summary>
		/// 内容
		/// </summary>
		public string m_Con
		{
			set{ _m_con=value;}
			get{return _m_con;}
		}
		/// <summary>
		/// 信息来源（为0是管理员信息）
		/// </summary>
		public int? m_Send_Uid
		{
			set{ _m_send_uid=value;}
			get{return _m_send_uid;}
		}
		/// <summary>
		/// 信息接收人
		/// </summary>
		public int? m_Post_Uid
		{
			set{ _m_post_uid=value;}
			get{return _m_post_uid;}
		}
		/// <summary>
		/// 是否已读 1已读 0未读
		/// </summary>
		public int? m_State
		{
			set{ _m_state=value;}
			get{return _m_state;}
		}
		/// <summary>
		/// 发送时间
		/// </summary>
		public DateTime? m_AddTime
		{
			set{ _m_addtime=value;}
			get{return _m_addtime;}
		}
		#endregion Model

	}
}
