/*
 * Holds one serializable record of nullable numbers and a timestamp keyed by an int id; each of
 * the four properties simply reads and writes its own private backing field, with no checks or
 * conversions.
 */
using System;
namespace MelnoLia.Model
{
	/// <summary>
	/// dorbefen_FieldCon_pv
	/// </summary>
	[Serializable]
	public class dorbefen_FieldCon_pv
	{
		public dorbefen_FieldCon_pv()
		{}
		#region Model
		/// <summary>
		/// Non-nullable, so it reads 0 until assigned, while the three nullable fields start as
		/// null.
		/// </summary>
		private int _fcp_id;
		private int? _fcp_con_id;
		private int? _fcp_con_pv;
		private DateTime? _fcp_uptime;
		/// <summary>
		/// 自增ID
		/// </summary>
		public int fcp_id
		{
			set{ _fcp_id=value;}
			get{return _fcp_id;}
		}
		/// <summary>
		/// 文章ID
		/// </summary>
		public int? fcp_con_id
		{
			set{ _fcp_con_id=value;}
			get{return _fcp_con_id;}
		}
		/// <summary>
		/// 点击量
		/// </summary>
		public int? fcp_con_pv
		{
			set{ _fcp_con_pv=value;}
			get{return _fcp_con_pv;}
		}
		/// <summary>
		/// 更新时间
		/// </summary>
		public DateTime? fcp_uptime
		{
			set{ _fcp_uptime=value;}
			get{return _fcp_uptime;}
		}
		#endregion Model

	}
}
