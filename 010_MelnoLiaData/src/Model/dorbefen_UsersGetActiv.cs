/*
 * Carries one record keyed by a string Guid and tied to a UserName and an Email. It also holds a
 * Sate code, a TypeN code, an AddTime stamped at construction and a nullable UpTime.
 */
namespace MelnoLia.Data.Model
{
	using System;
	
	/// <summary>
	/// dorbefen_UsersGetActiv:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_UsersGetActiv
	{
		public dorbefen_UsersGetActiv()
		{}
		#region Model
		private int _id;
		private string _guid;
		private string _username;
		private string _email;
		/// <summary>
		/// TypeN is the one field this class has that dorbefen_UsersGetPassword lacks, and it defaults
		/// to zero.
		/// </summary>
		private int _typen;
		private DateTime? _uptime;
		/// <summary>
		/// Sate starts at 0, both from this initializer and from the int default.
		/// </summary>
		private int _sate=0;
		/// <summary>
		/// AddTime takes the local DateTime.Now when the instance is created, while UpTime stays
		/// null until set.
		/// </summary>
		private DateTime? _addtime = DateTime.Now;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string Guid
		{
			set{ _guid=value;}
			get{return _guid;}
		}
		public string UserName
		{
			set{ _username=value;}
			get{return _username;}
		}
		public string Email
		{
			set{ _email=value;}
			get{return _email;}
		}
		public int Sate
		{
			set{ _sate=value;}
			get{return _sate;}
		}
		public int TypeN
		{
			set{ _typen=value;}
			get{return _typen;}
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
