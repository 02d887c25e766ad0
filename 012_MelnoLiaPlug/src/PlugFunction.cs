/*
 * Reads plugin settings and template pages from disk. GetDBTableName maps a logical table name to
 * the name Dal writes into its SQL. The two template readers return a file's full text, or an
 * empty string when the file is absent.
 */
using System.Text;
using System.IO; 
using MelnoLia.Config;
using MelnoLia.Utility;

namespace MelnoLia.Plug
{
    public class PlugFunction
    {
        /// <summary>
        /// 获取表名称
        /// </summary>
        /// <param name="PlugName"></param>
        /// <param name="cTableName"></param>
        /// <returns></returns>
        public static string GetDBTableName(string PlugName, string cTableName)
        {
            // For example, PlugName "news" and cTableName "article" read the value "article" under
            // the /news/sqlscript node of the news plugin's item config. Callers use the result as
            // the actual table name.
            string plug_item_config_path = MelnoLia.Config.Plug.GetPlugItemConfigPath(PlugName);
            return XmlHelper.Read(plug_item_config_path, "/" + PlugName + "/sqlscript", cTableName);
        }
        /// <summary>
        /// 模板
        /// </summary>
        /// <param name="PlugName"></param>
        /// <param name="flied"></param>
        /// <returns></returns>
        public static string GetViewTem(string PlugName, string flied)
        {
            // Decodes the file with the site-wide Config.Basic.Encoding, whereas PlugLoad.LoadView
            // uses each plugin's own encoding setting.
            string plug_item_tem_path = MelnoLia.Config.Plug.GetPlugItemTemPage(PlugName, flied);
            string _html = "";//模板Html
            if (File.Exists(plug_item_tem_path))
            {
                using (StreamReader objReader = new StreamReader(plug_item_tem_path, Encoding.GetEncoding(Config.Basic.Encoding)))
                {
                    _html = objReader.ReadToEnd();
                }
            }
            else
            {
                _html = string.Empty.ToString();
            }
            return _html;
        }
        /// <summary>
        ///   获取后台页面
        /// </summary>
        /// <param name="PlugName"></param>
        /// <param name="flied"></param>
        /// <returns></returns>
        public static string GetViewAdminTem(string PlugName, string flied)
        {
            // Same as GetViewTem, except that the path comes from GetPlugItemAdminTemPage.
            string plug_item_tem_path = MelnoLia.Config.Plug.GetPlugItemAdminTemPage(PlugName, flied);
            string _html = "";//模板Html
            if (File.Exists(plug_item_tem_path))
            {
                using (StreamReader objReader = new StreamReader(plug_item_tem_path, Encoding.GetEncoding(Config.Basic.Encoding)))
                {
                    _html = objReader.ReadToEnd();
                }
            }
            else
            {
                _html = string.Empty.ToString();
            }
            return _html;
        }
    }
}
