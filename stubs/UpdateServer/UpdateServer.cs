// Stand-in for the maker's update server, which can't be had: the admin's update check
// (CMSUpService, address in the UpService appSetting) asks it for the newest version and gets
// {"version":..,"context":..,"downdurl":..}. It answers every GET with the version it was started with.
//   mcs -out:stubs/UpdateServer/bin/UpdateServer.exe stubs/UpdateServer/UpdateServer.cs
//   mono stubs/UpdateServer/bin/UpdateServer.exe <version> [port, 8091] [text]
using System;
using System.Net;
using System.Text;

namespace MelnoLia.Stubs
{
    internal static class UpdateServer
    {
        private static void Main(string[] args)
        {
            string version = args.Length > 0 ? args[0] : "3.1.3";
            string port = args.Length > 1 ? args[1] : "8091";
            string text = args.Length > 2 ? args[2] : "MelnoLia " + version;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("update server stand-in: http://127.0.0.1:" + port + "/ answers version " + version);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string body = string.Format("{{\"version\":\"{0}\",\"context\":\"{1}\",\"downdurl\":\"http://127.0.0.1:{2}/v/{0}.zip\"}}",
                    Escape(version), Escape(text), port);
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static string Escape(string value)
        {
            return value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }
    }
}
