/*
 * Describes one template group: an int ID and a string Guid; the Name, Author, DownUrl, HttpUrl,
 * Pic, ConPic and Con strings; the integer flags OfficialTemplate, Authen and IsUse; and add and
 * update times. Templates in dorbefen_Template carry a GroupGuid string of the same type as this
 * Guid.
 */
namespace MelnoLia.Data.Model
{
	using System;
	
	/// <summary>
	/// dorbefen_TemplateGroup:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_TemplateGroup
	{
		public dorbefen_TemplateGroup()
		{}
		#region Model
		private int _id;
		private string _guid;
		private string _name;
		/// <summary>
		/// OfficialTemplate, Authen and IsUse are ints rather than bools, so any integer is
		/// accepted, and each starts at 0 on a new instance.
		/// </summary>
		private int _officialtemplate;
		private int _authen;
		private string _author;
		private string _downurl;
		private string _httpurl;
		private string _conpic;
		private string _pic;
		private string _con;
		private int _isuse;
		/// <summary>
		/// Both times start as null; unlike several user records in this model, no DateTime.Now
		/// default is applied here.
		/// </summary>
		private DateTime? _addtime;
		private DateTime? _uptime;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string Guid
		{
			set{ _guid=value;}
			get{return _guid;}
		}
		public string Name
		{
			set{ _name=value;}
			get{return _name;}
		}
		public int OfficialTemplate
		{
			set{ _officialtemplate=value;}
			get{return _officialtemplate;}
		}
		public int Authen
		{
			set{ _authen=value;}
			get{return _authen;}
		}
		public string Author
		{
			set{ _author=value;}
			get{return _author;}
		}
		public string DownUrl
		{
			set{ _downurl=value;}
			get{return _downurl;}
		}
		public string HttpUrl
		{
			set{ _httpurl=value;}
			get{return _httpurl;}
		}
		public string ConPic
		{
			set{ _conpic=value;}
			get{return _conpic;}
		}
		public string Pic
		{
			set{ _pic=value;}
			get{return _pic;}
		}
		public string Con
		{
			set{ _con=value;}
			get{return _con;}
		}
		public int IsUse
		{
			set{ _isuse=value;}
			get{return _isuse;}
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
