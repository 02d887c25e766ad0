/*
 * Serializable data holder for one config record, whose plain get/set properties are filled by the
 * BLL row mapping and cached as whole objects by GetModelByCache.
 */
using System;

namespace UsersCenter.Model  {
	/// <summary>
	/// dorbefen_UsersCenterConfig(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_UsersCenterConfig
	{
		public dorbefen_UsersCenterConfig()
		{}
		#region Model
		/// <summary>
		/// The only non-nullable field, so an unmapped ID reads as 0.
		/// </summary>
		private int _ucc_id;
		/// <summary>
		/// Strings are filled from ToString, so NULL columns arrive here as "".
		/// </summary>
		private string _ucc_template;
		/// <summary>
		/// Nullable so a NULL database column can stay null rather than becoming 0.
		/// </summary>
		private int? _ucc_home_permission;
		private int? _ucc_views_count;
		private int? _ucc_home_size;
		private string _ucc_tiwen;
		private string _ucc_huida;
		private int? _ucc_uid;
		private DateTime? _ucc_addtime;
		public int ucc_ID
		{	
			set{ _ucc_id=value;}
			get{return _ucc_id;}
		}

		public string ucc_Template
		{	
			set{ _ucc_template=value;}
			get{return _ucc_template;}
		}

		public int? ucc_Home_Permission
		{	
			set{ _ucc_home_permission=value;}
			get{return _ucc_home_permission;}
		}

		public int? ucc_Views_Count
		{	
			set{ _ucc_views_count=value;}
			get{return _ucc_views_count;}
		}

		public int? ucc_Home_Size
		{	
			set{ _ucc_home_size=value;}
			get{return _ucc_home_size;}
		}

		public string ucc_Tiwen
		{	
			set{ _ucc_tiwen=value;}
			get{return _ucc_tiwen;}
		}

		public string ucc_HuiDa
		{	
			set{ _ucc_huida=value;}
			get{return _ucc_huida;}
		}

		public int? ucc_Uid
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
