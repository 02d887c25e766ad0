/*
 * Holds one slide entry: its own Id, a SlideId, Title, Con, Pic, MinPic and Url strings, a Tax
 * integer and an optional add time, with no logic beyond storing each value.
 */
namespace MelnoLia.Data.Model
{
	using System;
	
	/// <summary>
	/// dorbefen_SlideItem:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_SlideItem
	{
		public dorbefen_SlideItem()
		{}
		#region Model
		private int _id;
		private int _slideid;
		private string _title;
		private string _con;
		private string _pic;
		/// <summary>
		/// Tax is a plain int that starts at 0, so every item that is never given a value shares
		/// that 0.
		/// </summary>
		private int _tax;
		private string _url;
		private DateTime? _addtime;
		private string _minpic;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int SlideId
		{
			set{ _slideid=value;}
			get{return _slideid;}
		}
		public string Title
		{
			set{ _title=value;}
			get{return _title;}
		}
		public string Con
		{
			set{ _con=value;}
			get{return _con;}
		}
		public string Pic
		{
			set{ _pic=value;}
			get{return _pic;}
		}
		public int Tax
		{
			set{ _tax=value;}
			get{return _tax;}
		}
		public string Url
		{
			set{ _url=value;}
			get{return _url;}
		}
		public DateTime? AddTime
		{
			set{ _addtime=value;}
			get{return _addtime;}
		}
		public string MinPic
		{
			set{ _minpic=value;}
			get{return _minpic;}
		}
		#endregion Model
	}
}
