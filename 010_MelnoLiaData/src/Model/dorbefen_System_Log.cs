/*
 * Records one system log entry: a numeric type, the request URL, the client name and IP, a
 * username, the log text and an optional time, each held in a private field behind a get/set
 * property.
 */
namespace MelnoLia.Data.Model
{
	using System;
	
	/// <summary>
	/// dorbefen_System_Log:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_System_Log
	{
		public dorbefen_System_Log()
		{}
		#region Model
		private int _sys_log_id;
		/// <summary>
		/// sys_Log_Type is an int whose values this class never checks, and a new entry starts at
		/// 0.
		/// </summary>
		private int _sys_log_type;
		private string _sys_log_url;
		private string _sys_log_cli_name;
		private string _sys_log_cli_ip;
		private string _sys_log_username;
		private string _sys_log_logcon;
		/// <summary>
		/// Null until assigned; a caller that wants a timestamp must set it, because no initializer
		/// does.
		/// </summary>
		private DateTime? _sys_log_addtime;
		public int sys_Log_ID
		{
			set{ _sys_log_id=value;}
			get{return _sys_log_id;}
		}
		public int sys_Log_Type
		{
			set{ _sys_log_type=value;}
			get{return _sys_log_type;}
		}
		public string sys_Log_Url
		{
			set{ _sys_log_url=value;}
			get{return _sys_log_url;}
		}
		public string sys_Log_Cli_Name
		{
			set{ _sys_log_cli_name=value;}
			get{return _sys_log_cli_name;}
		}
		public string sys_Log_Cli_Ip
		{
			set{ _sys_log_cli_ip=value;}
			get{return _sys_log_cli_ip;}
		}
		public string sys_Log_Username
		{
			set{ _sys_log_username=value;}
			get{return _sys_log_username;}
		}
		public string sys_Log_Logcon
		{
			set{ _sys_log_logcon=value;}
			get{return _sys_log_logcon;}
		}
		public DateTime? sys_Log_Addtime
		{
			set{ _sys_log_addtime=value;}
			get{return _sys_log_addtime;}
		}
		#endregion Model

	}
}
