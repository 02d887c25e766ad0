/*
 * Holds one message row: ms_ID, the ms_Con text, the ms_Send_Uid and ms_Post_Uid user ids, and an
 * optional add time.
 */
namespace MelnoLia.Data.Model
{
	using System;
	
	/// <summary>
	/// dorbefen_UsersMessage:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_UsersMessage
	{
		public dorbefen_UsersMessage()
		{}
		#region Model
		private int _ms_id;
		private string _ms_con;
		/// <summary>
		/// Both user ids are ints that start at 0, and nothing here stops them from being equal or
		/// left unset.
		/// </summary>
		private int _ms_send_uid;
		private int _ms_post_uid;
		private DateTime? _ms_addtime;
		public int ms_ID
		{
			set{ _ms_id=value;}
			get{return _ms_id;}
		}
		public string ms_Con
		{
			set{ _ms_con=value;}
			get{return _ms_con;}
		}
		public int ms_Send_Uid
		{
			set{ _ms_send_uid=value;}
			get{return _ms_send_uid;}
		}
		public int ms_Post_Uid
		{
			set{ _ms_post_uid=value;}
			get{return _ms_post_uid;}
		}
		public DateTime? ms_AddTime
		{
			set{ _ms_addtime=value;}
			get{return _ms_addtime;}
		}
		#endregion Model
	}
}
