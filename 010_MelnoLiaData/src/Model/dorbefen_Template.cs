/*
 * Holds one template record: an int ID, a string Guid, the Acon and Con texts, a file path, a
 * DataTid, a ConTable name, a TYPE code, a GroupGuid string of the same type as
 * dorbefen_TemplateGroup.Guid, and add and update times.
 */
namespace MelnoLia.Data.Model
{
	using System;
	
	/// <summary>
	/// dorbefen_Template:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_Template
	{
		public dorbefen_Template()
		{}
		#region Model
		private int _id;
		/// <summary>
		/// Guid is stored as a string and not as System.Guid, so this class neither parses nor
		/// formats it, and any text passes through unchanged.
		/// </summary>
		private string _guid;
		private string _acon;
		private string _con;
		private string _filepath;
		private int _datatid;
		private string _contable;
		/// <summary>
		/// TYPE is an unchecked int, and a new template starts at 0.
		/// </summary>
		private int _type;
		private string _groupguid;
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
		public string Acon
		{
			set{ _acon=value;}
			get{return _acon;}
		}
		public string Con
		{
			set{ _con=value;}
			get{return _con;}
		}
		public string FilePath
		{
			set{ _filepath=value;}
			get{return _filepath;}
		}
		public int DataTid
		{
			set{ _datatid=value;}
			get{return _datatid;}
		}
		public string ConTable
		{
			set{ _contable=value;}
			get{return _contable;}
		}
		public int TYPE
		{
			set{ _type=value;}
			get{return _type;}
		}
		public string GroupGuid
		{
			set{ _groupguid=value;}
			get{return _groupguid;}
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
