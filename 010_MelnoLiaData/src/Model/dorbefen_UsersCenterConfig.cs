namespace MelnoLia.Data.Model
{
	using System;
	
	/// <summary>
	/// dorbefen_UsersCenterConfig:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_UsersCenterConfig
	{
		/// <summary>
		/// The setters do not enforce any of the value codes given in the summaries below. Any int
		/// or string is stored as given.
		/// </summary>
		public dorbefen_UsersCenterConfig()
		{}
		#region Model
		private int _ucc_id;
		private string _ucc_template;
		private int _ucc_home_permission;
		/// <summary>
		/// Zero or negative counts are not rejected here.
		/// </summary>
		private int _ucc_views_count;
		/// <summary>
		/// Values outside 0, 1 and 2 are stored unchanged.
		/// </summary>
		private int _ucc_home_size;
		private string _ucc_tiwen;
		private string _ucc_huida;
		private int _ucc_uid;
		private DateTime? _ucc_addtime;
		public int ucc_ID
		{
			set{ _ucc_id=value;}
			get{return _ucc_id;}
		}
		/// <summary>
		/// 模版
		/// </summary>
		public string ucc_Template
		{
			set{ _ucc_template=value;}
			get{return _ucc_template;}
		}
		/// <summary>
		/// 权限 1,公开 0,私有
		/// </summary>
		public int ucc_Home_Permission
		{
			set{ _ucc_home_permission=value;}
			get{return _ucc_home_permission;}
		}
		/// <summary>
		/// 列表显示结量
		/// </summary>
		public int ucc_Views_Count
		{
			set{ _ucc_views_count=value;}
			get{return _ucc_views_count;}
		}
		/// <summary>
		/// 主题底部 0,无 1,简约 2,完全
		/// </summary>
		public int ucc_Home_Size
		{
			set{ _ucc_home_size=value;}
			get{return _ucc_home_size;}
		}
		/// <summary>
		/// 提问显示 1,公开 0,不公开
		/// </summary>
		public string ucc_Tiwen
		{
			set{ _ucc_tiwen=value;}
			get{return _ucc_tiwen;}
		}
		/// <summary>
		/// 回答显示 1,公开 0,不公开
		/// </summary>
		public string ucc_HuiDa
		{
			set{ _ucc_huida=value;}
			get{return _ucc_huida;}
		}
		/// <summary>
		/// 用户ID
		/// </summary>
		public int ucc_Uid
		{
			set{ _ucc_uid=value;}
			get{return _ucc_uid;}
		}
		public DateTime? ucc_AddTime
		{
			set{ _ucc_addtime=value;}
			get{return _ucc_addtime;}
		}
		#endregion Model
	}
}
