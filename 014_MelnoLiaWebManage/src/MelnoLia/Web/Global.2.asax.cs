using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using MelnoLia.Config;
using MelnoLia.Utility;
using MelnoLia.Utility.Safety;
public static class DownloadFile
{
    /// <summary>
    /// Sends the file at path to the current response as an attachment named after the last segment
    /// of path, in 10000-byte chunks. The context argument is always replaced by
    /// HttpContext.Current, so the caller's value is not used.
    /// </summary>
    public static void ResponseFile(string path, HttpContext context)
    {
      context = HttpContext.Current;
      System.IO.Stream iStream = null;
      // Buffer to read 10K bytes in chunk:
      byte[] buffer = new Byte[10000];

      // Length of the file:
      int length;

      // Total bytes to read:
      long dataToRead;

      // Identify the file to download including its path.
      string filepath = path;

      // Identify the file name.
      string filename = System.IO.Path.GetFileName(filepath);

      // Any failure, such as a missing file or a read error, is not rethrown. The exception
      // message is written into the response body instead.
      try
      {
          // Open the file.
          iStream = new System.IO.FileStream(filepath, System.IO.FileMode.Open,
                    System.IO.FileAccess.Read, System.IO.FileShare.Read);


          // Total bytes to read:
          dataToRead = iStream.Length;

          context.Response.ContentType = "application/octet-stream";
          // HttpUtility.UrlEncode keeps non-ASCII names inside the header and turns spaces into
          // '+'.
          context.Response.AddHeader("Content-Disposition", "attachment; filename=" + HttpUtility.UrlEncode(filename, System.Text.Encoding.UTF8));

          // Read the bytes.
          while (dataToRead > 0)
          {
              // Verify that the client is connected.
              if (context.Response.IsClientConnected)
              {
                  // Read can return fewer bytes than asked. Only the bytes actually read are
                  // written and subtracted, so a 25000-byte file goes out as 10000, 10000 and then
                  // 5000 bytes.
                  length = iStream.Read(buffer, 0, 10000);
                  context.Response.OutputStream.Write(buffer, 0, length);
                  // Flushing each chunk sends it to the client as it is read, rather than holding
                  // the whole file in the response buffer.
                  context.Response.Flush();
                  buffer = new Byte[10000];
                  dataToRead = dataToRead - length;
              }
              else
              {
                  // Prevent infinite loop if user disconnects
                  dataToRead = -1;
              }
          }
      }
      catch (Exception ex)
      {
          // Trap the error, if any.
          context.Response.Write(ex.Message);
      }
      finally
      {
          // This runs in finally, so the file handle is released after a normal end, a client
          // disconnect or an exception.
          if (iStream != null)
          {
              //Close the file.
              iStream.Close();
          }

      }
    }
    /// <summary>
    /// Same as the overload above, except the download name comes from fileName rather than from
    /// path.
    /// </summary>
    public static void ResponseFile(string path, string fileName, HttpContext context)
    {
        context = HttpContext.Current;
        System.IO.Stream iStream = null;


        // Buffer to read 10K bytes in chunk:
        byte[] buffer = new Byte[10000];

        try
        {
            // Open the file.
            iStream = new System.IO.FileStream(path, System.IO.FileMode.Open,
                          System.IO.FileAccess.Read, System.IO.FileShare.Read);


            // Total bytes to read:
            int length;
            long dataToRead = iStream.Length;


            context.Response.ContentType = "application/octet-stream";
            context.Response.AddHeader("Content-Disposition", "attachment; filename=" + HttpUtility.UrlEncode(fileName, System.Text.Encoding.UTF8));

            // Read the bytes.
            while (dataToRead > 0)
            {
                // Verify that the client is connected.
                if (context.Response.IsClientConnected)
                {
                    // Read the data in buffer
                    length = iStream.Read(buffer, 0, 10000);

                    // Write the data to the current output.
                    context.Response.OutputStream.Write(buffer, 0, length);

                    // Flush the data to the HTML output.
                    context.Response.Flush();

                    buffer = new Byte[10000];
                    dataToRead = dataToRead - length;
                }
                else
                {
                    // Prevent infinite loop if user disconnects
                    dataToRead = -1;
                }
            }
        }
        catch (Exception ex)
        {
            // Trap the error, if any.
            context.Response.Write(ex.Message);
        }
        finally
        {
            if (iStream != null)
            {
                //Close the file.
                iStream.Close();
            }

        }
    }
}
namespace MelnoLia.Web
{
	/// <summary>
	/// Global 的摘要说明。
	/// </summary>
	public class Global : System.Web.HttpApplication
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Global()
		{
			InitializeComponent();
		}	
		
		protected void Application_Start(Object sender, EventArgs e)
		{

		}
		
		protected void Session_Start(Object sender, EventArgs e)
		{

		}

		protected void Application_BeginRequest(Object sender, EventArgs e)
		{
            // A request is matched against these entries by prefix, case-insensitively, and a
            // match skips Safe360.Procress. Because "/Manage/" is a prefix of the two
            // /Manage/Content entries and, ignoring case, of the first entry, every path under
            // /Manage/ is exempt.
            string[] exceptPath = 
            { 
                "/manage/wsql/backend/action.aspx?item=savexmlsql",
                "/Manage/Content/SinglePageEdit.aspx",
                "/Manage/Content/SinglePageCreat.aspx",
                "/Manage/"
            };
            bool blExceptPath = false;
            string rawUrl = Request.RawUrl.ToString();
            int queryIndex = rawUrl.IndexOf('?');
            // The leading "~" is trimmed and the raw query string is appended. For example,
            // "~/Manage/a.aspx" with "?x=1" becomes "/Manage/a.aspx?x=1", so entries can include
            // their query part.
            string rpath = Request.AppRelativeCurrentExecutionFilePath.TrimStart('~')
                + (queryIndex >= 0 ? rawUrl.Substring(queryIndex) : string.Empty);
            foreach (var path in exceptPath)
            {
                blExceptPath = rpath.StartsWith(path, StringComparison.OrdinalIgnoreCase);
                if (blExceptPath) { break; }
            }
            if (!blExceptPath)
            {
                Safe360.Procress();
            }
		}

		protected void Application_EndRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_AuthenticateRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_Error(Object sender, EventArgs e)
		{
            // The database log entry is written only when SystemLogUnlock is exactly "no".
            // EasyLog.WriteLog runs for every error either way.
            if (MelnoLia.Config.SystemLog.SystemLogUnlock == "no")
            {
                MelnoLia.Action.SystemLog.Add(Request.UserHostName.ToString(), Request.UserHostAddress.ToString(), Request.Url.ToString(), Convert.ToString(Server.GetLastError()));
            }
            MelnoLia.Utility.EasyLog.WriteLog(Server.GetLastError());
		}

		protected void Session_End(Object sender, EventArgs e)
		{

		}

		protected void Application_End(Object sender, EventArgs e)
		{

		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.components = new System.ComponentModel.Container();
		}
		#endregion

	}
}
