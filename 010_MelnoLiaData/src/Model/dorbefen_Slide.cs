/*
 * Describes one slide set with an int Id, Name and NameEn strings, a Con text and a nullable add
 * time, all as plain get/set properties.
 */
namespace MelnoLia.Data.Model
{
	using System;
	
	/// <summary>
	/// dorbefen_Slide:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_Slide
	{
		public dorbefen_Slide()
		{}
		#region Model
		private int _id;
		private string _name;
		private string _nameen;
		private string _con;
		/// <summary>
		/// Left null when the object is constructed.
		/// </summary>
		private DateTime? _addtime;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string Name
		{
			set{ _name=value;}
			get{return _name;}
		}
		public string NameEn
		{
			set{ _nameen=value;}
			get{return _nameen;}
		}
		public string Con
		{
			set{ _con=value;}
			get{return _con;}
		}
		public DateTime? AddTime
		{
			set{ _addtime=value;}
			get{return _addtime;}
		}
		#endregion Model
	}
}
