using System.Web;

namespace MelnoLia.Config
{
    /// <summary>
    /// 返回字符串类型
    /// </summary>
    public class ReturnJson
    {
        private string _code;
        private string _msg;
        private string _data;

        /// <summary>
        /// 返回字符串类型
        /// </summary>
        public ReturnJson()
        {
            this.Code = "0";
            this.Msg = string.Empty;
            this.Data = "[]";
        }
        /// <summary>
        /// 返回码
        /// </summary>
        public string Code
        {
            get{return _code ;}
            set{ _code = value ;}
        }
         /// <summary>
         /// 返回消息
         /// </summary>
        public string Msg
        {
            get { return _msg; }
            set { _msg = value;}
        }
         /// <summary>
         /// 返回数据
         /// </summary>
        public string Data
        {

            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// 写入实例
        /// </summary>
        public void WriteThis()
        {
            // Code and Msg are JSON-escaped before insertion;
            // Data must already be valid JSON, default "[]".
            HttpContext.Current.Response.Write("{\"code\":\"" + HttpUtility.JavaScriptStringEncode(this.Code) + "\",\"msg\":\"" + HttpUtility.JavaScriptStringEncode(this.Msg) + "\",\"data\":" + this.Data + "}");
        }
        /// <summary>
        /// 写入判断
        /// </summary>
        /// <param name="context"></param>
        /// <param name="code"></param>
        /// <param name="msg"></param>
        /// <param name="data"></param>
        public static void Write(HttpContext context,string code,string msg,string data)
        {
            // Unlike WriteThis, data is written as a quoted string, not raw JSON.
            context.Response.ContentType = "text/json";
            context.Response.Write("{\"code\":\"" + HttpUtility.JavaScriptStringEncode(code) + "\",\"msg\":\"" + HttpUtility.JavaScriptStringEncode(msg) + "\",\"data\":\"" + HttpUtility.JavaScriptStringEncode(data) + "\"}");
        }
    }
}
