/*
 * Holds one forum session shared by the whole application, built once from the forum-bridge
 * settings.
 */
using System.Data;
using Discuz.Toolkit;


namespace PelraVio.Discuz
{
	/// <summary>
	/// Discuz整合调用类
	/// </summary>
	public class DiscuzSessionHelper
	{
		#region private 字段
		private static string apikey;
		private static string secret;
		private static string url;
		private static DiscuzSession ds;
		#endregion

		#region 静态构造函数
		static DiscuzSessionHelper()
		{
            apikey = string.Empty;
            secret = string.Empty;
            url = string.Empty;
            MelnoLia.Data.Build.DiscuzApiData mdad = MelnoLia.Config.DiscuzApiData.GetData();
            // Credentials are copied only when the bridge config exists and IsUse is "1";
            // otherwise the session below is still built, with empty strings.
            if (mdad != null && mdad.IsUse == "1")
			{
				apikey = mdad.ApiKey;
				secret = mdad.MiYao;
				url = mdad.BbsUrl;
			}
			//初始化session模型
			ds = new DiscuzSession(apikey, secret, url);
			
		}

        /// <summary>
        /// Discuz整合session
        /// </summary>
        public static DiscuzSession GetSession()
        {
            return ds;
        }
		#endregion
	}
}
