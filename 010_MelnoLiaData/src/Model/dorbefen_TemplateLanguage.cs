/*
 * Stores one entry for a template in several languages: a TemId integer; one string each for
 * Chinese, traditional Chinese, English, Japanese and Korean; an OtherValue string; a Uid integer;
 * and update and add times.
 */
namespace MelnoLia.Data.Model
{
	using System;
	
	/// <summary>
	/// dorbefen_TemplateLanguage:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_TemplateLanguage
	{
		public dorbefen_TemplateLanguage()
		{}
		#region Model
		private int _id;
		private int _temid;
		/// <summary>
		/// Each language value is independent and may be null, and nothing here falls back from one
		/// language to another.
		/// </summary>
		private string _chinesevalue;
		private string _traditionalchinesevalue;
		private string _englishvalue;
		private string _japanesevalue;
		private string _koreanvalue;
		private string _othervalue;
		private int _uid;
		/// <summary>
		/// Both times start as null, so a caller must set them if the record is to carry times.
		/// </summary>
		private DateTime? _uptime;
		private DateTime? _addtime;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int TemId
		{
			set{ _temid=value;}
			get{return _temid;}
		}
		public string ChineseValue
		{
			set{ _chinesevalue=value;}
			get{return _chinesevalue;}
		}
		public string TraditionalChineseValue
		{
			set{ _traditionalchinesevalue=value;}
			get{return _traditionalchinesevalue;}
		}
		public string EnglishValue
		{
			set{ _englishvalue=value;}
			get{return _englishvalue;}
		}
		public string JapaneseValue
		{
			set{ _japanesevalue=value;}
			get{return _japanesevalue;}
		}
		public string KoreanValue
		{
			set{ _koreanvalue=value;}
			get{return _koreanvalue;}
		}
		public string OtherValue
		{
			set{ _othervalue=value;}
			get{return _othervalue;}
		}
		public int Uid
		{
			set{ _uid=value;}
			get{return _uid;}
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
