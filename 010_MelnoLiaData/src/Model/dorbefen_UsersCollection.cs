/*
 * Holds one collection row: a ByUserId, a CollType code, a KeyId, and nullable AddTime and
 * UpDataTime values, all as plain get/set properties.
 */
namespace MelnoLia.Data.Model
{
	using System;
	
	/// <summary>
	/// dorbefen_UsersCollection:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_UsersCollection
	{
		public dorbefen_UsersCollection()
		{}
		#region Model
		private int _id;
		/// <summary>
		/// Only ByUserId has an explicit = 0, which equals the int default anyway, and both times
		/// start as null.
		/// </summary>
		private int _byuserid = 0;
		private int _colltype;
		private int _keyid;
		private DateTime? _addtime;
		private DateTime? _updatatime;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int ByUserId
		{
			set{ _byuserid=value;}
			get{return _byuserid;}
		}
		public int CollType
		{
			set{ _colltype=value;}
			get{return _colltype;}
		}
		public int KeyId
		{
			set{ _keyid=value;}
			get{return _keyid;}
		}
		public DateTime? AddTime
		{
			set{ _addtime=value;}
			get{return _addtime;}
		}
		public DateTime? UpDataTime
		{
			set{ _updatatime=value;}
			get{return _updatatime;}
		}
		#endregion Model
	}
}
