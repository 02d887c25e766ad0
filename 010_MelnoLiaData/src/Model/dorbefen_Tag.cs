/*
 * Holds one tag: its id and name, a tag_Uid integer, a tag_Ato string, the tag_Count and tag_View
 * counters and an optional add time.
 */
namespace MelnoLia.Data.Model
{
	using System;
	
	/// <summary>
	/// dorbefen_Tag:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_Tag
	{
		public dorbefen_Tag()
		{}
		#region Model
		private int _tag_id;
		private string _tag_name;
		private int _tag_uid;
		private string _tag_ato;
		/// <summary>
		/// Both counters are plain ints with no bounds or overflow checks, and each starts at 0.
		/// </summary>
		private int _tag_count;
		private int _tag_view;
		/// <summary>
		/// Null until set.
		/// </summary>
		private DateTime? _tag_addtime;
		public int tag_ID
		{
			set{ _tag_id=value;}
			get{return _tag_id;}
		}
		public string tag_Name
		{
			set{ _tag_name=value;}
			get{return _tag_name;}
		}
		public int tag_Uid
		{
			set{ _tag_uid=value;}
			get{return _tag_uid;}
		}
		public string tag_Ato
		{
			set{ _tag_ato=value;}
			get{return _tag_ato;}
		}
		public int tag_Count
		{
			set{ _tag_count=value;}
			get{return _tag_count;}
		}
		public int tag_View
		{
			set{ _tag_view=value;}
			get{return _tag_view;}
		}
		public DateTime? tag_AddTime
		{
			set{ _tag_addtime=value;}
			get{return _tag_addtime;}
		}
		#endregion Model
	}
}
