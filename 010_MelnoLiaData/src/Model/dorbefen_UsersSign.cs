/*
 * A serializable entity holding an id, a nullable date, a nullable user id, remarks and two time
 * stamps, each exposed as a get/set property.
 */
using System;

namespace MelnoLia.Data.Model
{
	/// <summary>
	/// dorbefen_UsersSign:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_UsersSign
	{
        public dorbefen_UsersSign()
		{}
		#region Model
		private int _id;
		/// <summary>
		/// Unlike dorbefen_UsersMessaggioShield, every nullable field here starts null, and nothing
		/// fills the time stamps automatically.
		/// </summary>
		private DateTime? _signdate;
		/// <summary>
		/// ByUserId is int? here, while the other entities use int, so callers must handle a
		/// missing user.
		/// </summary>
		private int? _byuserid;
		private string _remarks;
		private DateTime? _uptime;
		private DateTime? _addtime;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 签到日期
		/// </summary>
		public DateTime? SignDate
		{
			set{ _signdate=value;}
			get{return _signdate;}
		}
		/// <summary>
		/// byUserId
		/// </summary>
		public int? ByUserId
		{
			set{ _byuserid=value;}
			get{return _byuserid;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remarks
		{
			set{ _remarks=value;}
			get{return _remarks;}
		}
		public DateTime? UpTime
		{
			set{ _uptime=value;}
			get{return _uptime;}
		}
		public DateTime? AddTime
		{
			set{ _addtime=value;}
			get{return _addtime;}
		}
		#endregion Model

	}
}
