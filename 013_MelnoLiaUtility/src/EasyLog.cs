/*
 * Writes diagnostic text files into a per-day folder, creating one new file per call. A static
 * constructor resolves that folder once. It uses the web server's path mapping when an HTTP
 * context exists, and otherwise works relative to the process's current directory, creating the
 * folder if it is missing. The public overloads build a text body from free text, from a page's
 * request details, or from an exception plus request details, then hand it to a private UTF-8
 * writer. The page-less exception overload tries to treat the current handler as a page and falls
 * back to logging only the message.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;

namespace MelnoLia.Utility {
#region EasyLog
	/// <summary>
	/// EasyLog (记录日志)
	/// </summary>
	public class EasyLog {
		#region properties
		/// <summary>
		/// These fields and properties only hold strings assigned by callers; the static writers
		/// below build their own text and never read them.
		/// </summary>
		private string _clientIP;
		/// <summary>
		/// 用户IP
		/// </summary>
		public string ClientIP {
			get { return _clientIP; }
			set { _clientIP = value; }
		}
		private string _uRL;
		/// <summary>
		/// 访问路径
		/// </summary>
		public string URL {
			get { return _uRL; }
			set { _uRL = value; }
		}
		private string _requestForm;
		/// <summary>
		/// 波送请求
		/// </summary>
		public string RequestForm {
			get { return _requestForm; }
			set { _requestForm = value; }
		}
		private string _requestQueryString;
		/// <summary>
		/// 链接请求
		/// </summary>
		public string RequestQueryString {
			get { return _requestQueryString; }
			set { _requestQueryString = value; }
		}
		private string _requestFiles;
		public string RequestFiles {
			get { return _requestFiles; }
			set { _requestFiles = value; }
		}

		private string _helpLink;
		/// <summary>
		/// 帮助链接
		/// </summary>
		public string HelpLink {
			get { return _helpLink; }
			set { _helpLink = value; }
		}

		private string _message;
		/// <summary>
		/// 异常信息
		/// </summary>
		public string Message {
			get { return _message; }
			set { _message = value; }
		}

		private string _source;
		public string Source {
			get { return _source; }
			set { _source = value; }
		}

		private string _stackTrace;
		/// <summary>
		/// 堆栈信息
		/// </summary>
		public string StackTrace {
			get { return _stackTrace; }
			set { _stackTrace = value; }
		}

		private string _targetSite;
		public string TargetSite {
			get { return _targetSite; }
			set { _targetSite = value; }
		}

		private string _createDate;
		/// <summary>
		/// 创建日期
		/// </summary>
		public string CreateDate {
			get { return _createDate;}
			set { _createDate = value; }
		}
		#endregion
		//日志存放目录
        public static string filepaht = string.Empty;
        /// <summary>
        /// Runs once, before the first static use of the class, so the yyyyMMdd stamp in the folder
        /// name is fixed at that moment and later writes from the same process keep using that
        /// folder.
        /// </summary>
        static EasyLog() {
            filepaht = "~/log/expretion_" + DateTime.Today.ToString("yyyyMMdd");
            string path = string.Empty;
            //判断当前请求是否为一般HTTP请求
            if (HttpContext.Current != null) {
                path = HttpContext.Current.Server.MapPath(filepaht);
            } else {
                // Outside a request, "~/log/expretion_<date>" becomes "\log\expretion_<date>", and
                // that string is appended to the current directory; its leading backslash serves
                // as the separator.
                path = Environment.CurrentDirectory + filepaht.TrimStart('~').Replace("/", "\\");
            }
            if (!Directory.Exists(path)) {
                Directory.CreateDirectory(path);
            }
            // From here on filepaht is an absolute folder path, and every writer appends "/" plus
            // a file name to it.
            filepaht = path;
        }
		//写日志文件
		static void WriteFile(string fPath, string fContent) {
            // File.Create overwrites any file already at that path, so uniqueness depends on the
            // GUID suffix each caller adds.
            using (FileStream fs = File.Create(fPath)) {
                // GetBytes emits no byte-order mark, so files are written as UTF-8 without a BOM.
                Byte[] info = Encoding.UTF8.GetBytes(fContent);
                fs.Write(info, 0, info.Length);
                fs.Close();
            }
		}

		/// <summary>
		/// 开发人员预留接口1: 根据传过来的txt生成log文件
		/// </summary>
		/// <param name="txt">日志内容</param>
		public static void WriteLog(string txt) {
			//生成文件
			StringBuilder tempLog = new StringBuilder();
			DateTime now = DateTime.Now;
			string time = now.ToString("yyyy-MM-dd HH:mm:ss").ToString();
			// Names resolve to the second; the appended unique suffix keeps entries
			// written in the same second under separate names.
			string filename = now.ToString("yyyy-MM-dd-HH-mm-ss") + Guid.NewGuid().ToString("N");

			tempLog.Append("------------------------开发者自行记录： \r\n ");
			tempLog.Append("------------------------Time:" + time + " \r\n ");
			// A null text is written as an empty body after the two header lines.
			tempLog.Append(txt ?? "");

			WriteFile(filepaht + "/" + filename + ".txt", tempLog.ToString());
		}

		/// <summary>
		/// 开发人员预留接口2：记录页面请求，可用于重要的页面请求的日志记录
		/// </summary>
		public static void WriteLog(Page page, string txt) {
			//生成文件
			StringBuilder tempLog = new StringBuilder();
			DateTime now = DateTime.Now;
			string time = now.ToString("yyyy-MM-dd HH:mm:ss").ToString();
			string filename = now.ToString("yyyy-MM-dd-HH-mm-ss") + Guid.NewGuid().ToString("N");

            tempLog.Append("------------------------开发者自行记录： \r\n ");
			tempLog.Append("------------------------Time:" + time + " \r\n ");
			// The page must not be null. Form, query string and files are recorded only as True or
			// False presence flags, never their contents.
			tempLog.Append("ClientIP:" + (page.Request.UserHostAddress ?? "") + "\r\n ");
			tempLog.Append("URL:" + page.Request.Url.OriginalString + " \r\n ");
			tempLog.Append("Request.Form:" + (page.Request.Form.Count > 0 ? "True" : "False") + " \r\n ");
			tempLog.Append("Request.QueryString:" + (page.Request.QueryString.Count > 0 ? "True" : "False") + " \r\n ");
			tempLog.Append("Request.Files:" + (page.Request.Files.Count > 0 ? "True" : "False") + " \r\n");
			// This is a second DateTime.Now read in the current culture's default format, so it
			// can differ slightly from the Time header.
			tempLog.Append("CreateDate:" + DateTime.Now.ToString() + "\r\n");

			WriteFile(filepaht + "/" + filename + ".txt", tempLog.ToString());
		}

		/// <summary>
		/// 系统异常记录
		/// </summary>
		/// <param name="ex">异常</param>
		public static void WriteLog(Exception ex) {
			try {
				// With no HTTP context, the dereference throws; with a non-page handler, the cast
				// throws; both cases reach the catch and log only the message. A null handler
				// casts to null and takes the else branch.
				Page page = (Page)HttpContext.Current.CurrentHandler;
				if (page != null) {
					// The page overload adds client, URL and request flags to the exception
					// fields.
					WriteLog(ex, page);//调用记录页面请求的指令
				} else {
					WriteLog(ex.Message);
				}
			} catch {
                WriteLog(ex.Message);  
			}
		}

		/// <summary>
		/// 系统异常记录(可重载的方法)
		/// </summary>
		/// <param name="ex">异常</param>
		/// <param name="page">当前页面</param>
		public static void WriteLog(Exception ex, Page page) {
			// Any exception while building or writing is swallowed and no file is written,
			// including when page is null or ex.TargetSite is null at its ToString call.
			try {
				//生成文件
				StringBuilder tempLog = new StringBuilder();
				DateTime now = DateTime.Now;
				string time = now.ToString("yyyy-MM-dd HH:mm:ss").ToString();
				string filename = now.ToString("yyyy-MM-dd-HH-mm-ss") + Guid.NewGuid().ToString("N");

				tempLog.Append("------------------------Time:" + time + " \r\n ");
				tempLog.Append("ClientIP:" + (page.Request.UserHostAddress ?? "") + "\r\n ");
				tempLog.Append("URL:" + page.Request.Url.OriginalString + " \r\n ");
				tempLog.Append("Request.Form:" + (page.Request.Form.Count > 0 ? "True" : "False") + " \r\n ");
				tempLog.Append("Request.QueryString:" + (page.Request.QueryString.Count > 0 ? "True" : "False") + " \r\n ");
				tempLog.Append("Request.Files:" + (page.Request.Files.Count > 0 ? "True" : "False") + " \r\n");
				tempLog.Append("HelpLink:" + ex.HelpLink + " \r\n");
				tempLog.Append("Message:" + ex.Message + " \r\n ");
				tempLog.Append("Source:" + ex.Source + " \r\n ");
				tempLog.Append("StackTrace:" + ex.StackTrace + " \r\n ");
				tempLog.Append("TargetSite:" + ex.TargetSite.ToString() + " \r\n ");
				tempLog.Append("CreateDate:" + DateTime.Now.ToString() + "\r\n");

				WriteFile(filepaht + "/" + filename + ".txt", tempLog.ToString());
			} catch { }
		}
	}
	#endregion
}
