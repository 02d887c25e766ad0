/*
 * Holds one system log entry as a plain data object: an id, a nullable type code, the page URL,
 * client name and IP, the acting user name, the log text and a nullable add time. Each property
 * only passes through its private field, with no length limit or validation.
 */
using System;
namespace MelnoLia.Model
{
	/// <summary>
	/// 系统日志表
	/// </summary>
	public class dorbefen_System_Log
	{
		#region Model
		private int _sys_log_id;
		/// <summary>
		/// The type is a nullable int whose values are not defined in this class, so null means no
		/// type was given.
		/// </summary>
		private int? _sys_log_type;
		private string _sys_log_url;
		private string _sys_log_cli_name;
		private string _sys_log_cli_ip;
		private string _sys_log_username;
		private string _sys_log_logcon;
		private DateTime? _sys_log_addtime;
		/// <summary>
		/// 日志ID
		/// </summary>
		public int sys_Log_ID
		{
			set{ _sys_log_id=value;}
			get{return _sys_log_id;}
		}
		/// <summary>
		/// 日志类型
		/// </summary>
		public int? sys_Log_Type
		{
			set{ _sys_log_type=value;}
			get{return _sys_log_type;}
		}
		/// <summary>
		/// 操作的页面URL
		/// </summary>
		public string sys_Log_Url
		{
			set{ _sys_log_url=value;}
			get{return _sys_log_url;}
		}
		/// <summary>
		/// 客户端
		/// </summary>
		public string sys_Log_Cli_Name
		{
			set{ _sys_log_cli_name=value;}
			get{return _sys_log_cli_name;}
		}
		/// <summary>
		/// 客户端ip
		/// </summary>
		public string sys_Log_Cli_Ip
		{
			set{ _sys_log_cli_ip=value;}
			get{return _sys_log_cli_ip;}
		}
		/// <summary>
		/// 操作的用户名
		/// </summary>
		public string sys_Log_Username
		{
			set{ _sys_log_username=value;}
			get{return _sys_log_username;}
		}
		/// <summary>
		/// 日志本身的标题或类型
		/// </summary>
		public string sys_Log_Logcon
		{
			set{ _sys_log_logcon=value;}
			get{return _sys_log_logcon;}
		}
		/// <summary>
		/// 添加时间
		/// </summary>
		public DateTime? sys_Log_Addtime
		{
			set{ _sys_log_addtime=value;}
			get{return _sys_log_addtime;}
		}
		#endregion Model

	}
}
