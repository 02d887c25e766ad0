/*
 * Holds one follow record linking MyUserId and FollowId, with a Remarks text, a FollowType string
 * and three times that all start at the moment of construction.
 */
namespace MelnoLia.Data.Model
{
	using System;
	
	/// <summary>
	/// dorbefen_UsersInfoFollow:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_UsersInfoFollow
	{
		public dorbefen_UsersInfoFollow()
		{}
		#region Model
		private int _id;
		private int _myuserid;
		private int _followid;
		private string _remarks;
		private string _followtype;
		/// <summary>
		/// Each DateTime.Now initializer is evaluated on its own when the object is built, so
		/// FollowTime, UpDateTime and AddTime hold local times that can differ by a few ticks.
		/// </summary>
		private DateTime? _followtime = DateTime.Now;
		private DateTime? _updatetime = DateTime.Now;
		private DateTime? _addtime = DateTime.Now;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int MyUserId
		{
			set{ _myuserid=value;}
			get{return _myuserid;}
		}
		public int FollowId
		{
			set{ _followid=value;}
			get{return _followid;}
		}
		public string Remarks
		{
			set{ _remarks=value;}
			get{return _remarks;}
		}
		public DateTime? FollowTime
		{
			set{ _followtime=value;}
			get{return _followtime;}
		}
		public DateTime? UpDateTime
		{
			set{ _updatetime=value;}
			get{return _updatetime;}
		}
		public DateTime? AddTime
		{
			set{ _addtime=value;}
			get{return _addtime;}
		}
		public string FollowType
		{
			set{ _followtype=value;}
			get{return _followtype;}
		}
		#endregion Model

	}
}
