/*
 * Serializable data holder with an int key, an item text, two nullable ints and a nullable
 * timestamp. Each property reads and writes its own backing field without checks, and null marks a
 * value that is unset.
 */
using System;
namespace UsersCenter.Model
{
	/// <summary>
	/// dorbefen_UsersVotingItem:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_UsersVotingItem
	{
		public dorbefen_UsersVotingItem()
		{}
		#region Model
		private int _uvi_id;
		private string _uvi_item;
		private int? _uvi_choose;
		private int? _uvi_uv_id;
		private DateTime? _uvi_addtime;
		public int uvi_ID
		{
			set{ _uvi_id=value;}
			get{return _uvi_id;}
		}
		public string uvi_Item
		{
			set{ _uvi_item=value;}
			get{return _uvi_item;}
		}
		public int? uvi_Choose
		{
			set{ _uvi_choose=value;}
			get{return _uvi_choose;}
		}
		public int? uvi_Uv_Id
		{
			set{ _uvi_uv_id=value;}
			get{return _uvi_uv_id;}
		}
		public DateTime? uvi_AddTime
		{
			set{ _uvi_addtime=value;}
			get{return _uvi_addtime;}
		}
		#endregion Model

	}
}
