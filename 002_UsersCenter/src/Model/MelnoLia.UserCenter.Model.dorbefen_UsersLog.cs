using System;
namespace UsersCenter.Model
{
	/// <summary>
	/// dorbefen_UsersLog:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_UsersLog
	{
		public dorbefen_UsersLog()
		{}
		#region Model
		/// <summary>
		/// ul_ID is assigned by the database on insert. Add ignores it, and Update uses it only to
		/// find the row.
		/// </summary>
		private int _ul_id;
		private int? _ul_uid;
		private string _ul_con;
		private string _ul_url;
		private string _ul_type;
		private DateTime? _ul_addtime;
		/// <summary>
		/// 积分日志
		/// 自动编号
		/// </summary>
		public int ul_ID
		{
			set{ _ul_id=value;}
			get{return _ul_id;}
		}
		/// <summary>
		/// 会员编号
		/// </summary>
		public int? ul_Uid
		{
			set{ _ul_uid=value;}
			get{return _ul_uid;}
		}
		/// <summary>
		/// 记录内容
		/// </summary>
		public string ul_Con
		{
			set{ _ul_con=value;}
			get{return _ul_con;}
		}
		/// <summary>
		/// Url
		/// </summary>
		public string ul_Url
		{
			set{ _ul_url=value;}
			get{return _ul_url;}
		}
		/// <summary>
		/// 类型【如购买，管理员操作，订单操作等】
		/// </summary>
		public string ul_Type
		{
			set{ _ul_type=value;}
			get{return _ul_type;}
		}
		/// <summary>
		/// 积分获得或是失去时间
		/// </summary>
		public DateTime? ul_AddTime
		{
			set{ _ul_addtime=value;}
			get{return _ul_addtime;}
		}
		#endregion Model

	}
}
