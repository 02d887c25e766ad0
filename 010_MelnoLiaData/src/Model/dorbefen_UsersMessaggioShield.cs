/*
 * A serializable entity that pairs two user ids with an add time and an update time, exposed as
 * plain get/set properties.
 */
using System; 

namespace MelnoLia.Data.Model
{
	/// <summary>
	/// dorbefen_UsersMessaggioShield:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_UsersMessaggioShield
	{
        public dorbefen_UsersMessaggioShield()
        {}        
		#region Model
		private int _id;
		private int _byuserid;
		private int _otheruid;
		/// <summary>
		/// Both time stamps are set to DateTime.Now when an instance is constructed, so a new
		/// object holds its creation time until overwritten. Assigning null clears them.
		/// </summary>
		private DateTime? _addtime= DateTime.Now;
		private DateTime? _uptime= DateTime.Now;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 当前用户
		/// </summary>
		public int ByUserId
		{
			set{ _byuserid=value;}
			get{return _byuserid;}
		}
		/// <summary>
		/// 被屏蔽的用户
		/// </summary>
		public int OtherUid
		{
			set{ _otheruid=value;}
			get{return _otheruid;}
		}
		public DateTime? AddTime
		{
			set{ _addtime=value;}
			get{return _addtime;}
		}
		public DateTime? UpTime
		{
			set{ _uptime=value;}
			get{return _uptime;}
		}
		#endregion Model

	}
}
