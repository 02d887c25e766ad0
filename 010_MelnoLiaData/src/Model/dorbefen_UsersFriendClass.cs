/*
 * Holds one named record made of ufc_ID, a ufc_Name, a ufc_Uid and an optional add time, all as
 * plain get/set properties.
 */
namespace MelnoLia.Data.Model
{
	using System;
	
	/// <summary>
	/// dorbefen_UsersFriendClass:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_UsersFriendClass
	{
		public dorbefen_UsersFriendClass()
		{}
		#region Model
		private int _ufc_id;
		/// <summary>
		/// ufc_Name may be null or empty, and nothing here checks it.
		/// </summary>
		private string _ufc_name;
		private int _ufc_uid;
		/// <summary>
		/// Null until assigned.
		/// </summary>
		private DateTime? _ufc_addtime;
		public int ufc_ID
		{
			set{ _ufc_id=value;}
			get{return _ufc_id;}
		}
		public string ufc_Name
		{
			set{ _ufc_name=value;}
			get{return _ufc_name;}
		}
		public int ufc_Uid
		{
			set{ _ufc_uid=value;}
			get{return _ufc_uid;}
		}
		public DateTime? ufc_AddTime
		{
			set{ _ufc_addtime=value;}
			get{return _ufc_addtime;}
		}
		#endregion Model
	}
}
