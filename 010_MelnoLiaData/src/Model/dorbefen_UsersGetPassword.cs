/*
 * Carries one record tied to a string Guid, a UserName and an Email, with a Sate code that starts
 * at 0 and an AddTime stamped with local time when the object is built.
 */
namespace MelnoLia.Data.Model
{
	using System;
	
	/// <summary>
	/// dorbefen_UsersGetPassword:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_UsersGetPassword
	{
		public dorbefen_UsersGetPassword()
		{}
		#region Model
		private int _id;
		/// <summary>
		/// Guid is kept as a string, so this class enforces no format on it.
		/// </summary>
		private string _guid;
		private string _username;
		private string _email;
		private int _sate=0;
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
		public DateTime? AddTime
		{
			set{ _addtime=value;}
			get{return _addtime;}
		}
		#endregion Model

	}
}
