using System;
namespace UsersCenter.Model
{
	/// <summary>
	/// 实体类xyc_UsersVoting 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_UsersVoting
	{
		public dorbefen_UsersVoting()
		{}
		#region Model
		/// <summary>
		/// uv_ID is the only non-nullable value field, so a new instance reports 0 for the ID but
		/// null for unset times, author, state and the comment flag.
		/// </summary>
		private int _uv_id;
		private string _uv_item_name;
		private string _uv_con;
		private int? _uv_uid;
		private DateTime? _uv_starttime;
		private DateTime? _uv_endtime;
		private int? _uv_state;
		private int? _uv_iscomment;
		private DateTime? _uv_addtime;
		/// <summary>
		/// 编号
		/// </summary>
		public int uv_ID
		{
			set{ _uv_id=value;}
			get{return _uv_id;}
		}
		/// <summary>
		/// 专题名称
		/// </summary>
		public string uv_Item_Name
		{
			set{ _uv_item_name=value;}
			get{return _uv_item_name;}
		}
		/// <summary>
		/// 内容
		/// </summary>
		public string uv_Con
		{
			set{ _uv_con=value;}
			get{return _uv_con;}
		}
		/// <summary>
		/// 作者
		/// </summary>
		public int? uv_Uid
		{
			set{ _uv_uid=value;}
			get{return _uv_uid;}
		}
		/// <summary>
		/// 开始时间
		/// </summary>
		public DateTime? uv_StartTime
		{
			set{ _uv_starttime=value;}
			get{return _uv_starttime;}
		}
		/// <summary>
		/// 结束时间
		/// </summary>
		public DateTime? uv_EndTime
		{
			set{ _uv_endtime=value;}
			get{return _uv_endtime;}
		}
		/// <summary>
		/// 状态
		/// </summary>
		public int? uv_State
		{
			set{ _uv_state=value;}
			get{return _uv_state;}
		}
		/// <summary>
		/// 是否评论
		/// </summary>
		public int? uv_IsComment
		{
			set{ _uv_iscomment=value;}
			get{return _uv_iscomment;}
		}
		/// <summary>
		/// 添加时间
		/// </summary>
		public DateTime? uv_AddTime
		{
			set{ _uv_addtime=value;}
			get{return _uv_addtime;}
		}
		#endregion Model

	}
}
