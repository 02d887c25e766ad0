/*
 * Describes one queued build job from dorbefen_BuildTask: a sync number, the object acted on, that
 * object's row id, the action name, a state code, a reference string and two timestamps. Every
 * column is a private field behind a plain get/set property with no checks, so the state and time
 * fields change only when a caller sets them.
 */
using System;
using System.Data.SqlClient;

namespace MelnoLia.Data.Model
{	
	/// <summary>
	/// 表[dorbefen_BuildTask]的实体类
	///</summary>
	[Serializable]
	public class dorbefen_BuildTask
	{
		#region 字段
		/// <summary>
		/// bt_ID has no property comment and defaults to 0 on a new instance.
		/// </summary>
		private int _bt_id;
		private string _bt_gid;
		private string _bt_body;
		private int _bt_body_id;
		private string _bt_body_act;
		/// <summary>
		/// bt_State is an int; only 1 is described on the property, and a new task starts at 0.
		/// </summary>
		private int _bt_state;
		private string _bt_refer;
		private Nullable<DateTime> _bt_addtime;
		/// <summary>
		/// Both times start null, and nothing here sets them when the state changes.
		/// </summary>
		private Nullable<DateTime> _bt_fultime;
		#endregion

		#region 构造函数
		public dorbefen_BuildTask() {}
		#endregion
		
		#region 属性
		public int bt_ID
		{
			get{ return _bt_id;}
			set{ _bt_id=value;}
		}
		/// <summary>
		/// 同步号
		///</summary>
		public string bt_Gid
		{
			get{ return _bt_gid;}
			set{ _bt_gid=value;}
		}
		/// <summary>
		/// 任务体(操作对象)
		///</summary>
		public string bt_Body
		{
			get{ return _bt_body;}
			set{ _bt_body=value;}
		}
		/// <summary>
		/// 操作数据ID
		///</summary>
		public int bt_Body_Id
		{
			get{ return _bt_body_id;}
			set{ _bt_body_id=value;}
		}
		/// <summary>
		/// 操作类型
		///</summary>
		public string bt_Body_Act
		{
			get{ return _bt_body_act;}
			set{ _bt_body_act=value;}
		}
		/// <summary>
		/// 任务状态1,已执行
		///</summary>
		public int bt_State
		{
			get{ return _bt_state;}
			set{ _bt_state=value;}
		}
		/// <summary>
		/// 引用
		///</summary>
		public string bt_Refer
		{
			get{ return _bt_refer;}
			set{ _bt_refer=value;}
		}
		/// <summary>
		/// 添加时间
		///</summary>
		public Nullable<DateTime> bt_AddTime
		{
			get{ return _bt_addtime;}
			set{ _bt_addtime=value;}
		}
		/// <summary>
		/// 修改时间
		///</summary>
		public Nullable<DateTime> bt_FulTime
		{
			get{ return _bt_fultime;}
			set{ _bt_fultime=value;}
		}
		#endregion
	}
}
