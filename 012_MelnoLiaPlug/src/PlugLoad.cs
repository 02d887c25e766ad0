/*
 * Checks whether a plugin is registered and has its config file, and loads the plugin's HTML
 * template pages as strings. Validate combines a lookup in the main plugin registry XML with a
 * disk check for the plugin's own config file. The LoadView overloads read template files in the
 * encoding named by the plugin config. When a file is missing, they return a message string in
 * place of the HTML. Init maps a virtual path, so it needs a live HttpContext.
 */
using System.Linq;
using System.Text;
using System.IO;
using System.Web;
using MelnoLia.Config;
using MelnoLia.Utility;

namespace MelnoLia.Plug
{
    public class PlugLoad
    {

        public PlugLoad() { }

        #region 外部调用方法

        /// <summary>
        ///获取有效的模块
        /// </summary>
        /// <param name="plug_name"></param>
        /// <returns></returns>
        public static bool Validate(string plug_name)
        {
            // && short-circuits, so Init runs only for plugins found in the registry.
            return PlugExists(plug_name) && Init(plug_name);
        }

        /// <summary>
        /// 判断插件是否存在
        /// </summary>
        /// <param name="plug_name"></param>
        /// <returns></returns>
        public static bool PlugExists(string plug_name)
        {
            bool bFind = false;
            string plug_config_path = MelnoLia.Config.Plug.GetPlugConfigPath();
            // Returns true only when XmlHelper.Read reports plug_name under /plug/item in the main
            // plugin config.
            if (XmlHelper.Read(plug_config_path, "/plug/item", plug_name, false))
            {
                bFind = true;
            }
            return bFind;
        }

        /// <summary>
        /// 是否有效插件
        /// </summary>
        /// <param name="plug_name"></param>
        /// <returns></returns>
        public static bool Init(string plug_name)
        {
            //config.xml
            bool bFind = false;
            string plug_config_path = MelnoLia.Config.Plug.GetPlugConfigPath();
            // Reads the config attribute of the matching item. For example, name "news" with
            // config "config.xml" is checked at GetPlugFile()+"news/config.xml".
            string plug_config = XmlHelper.Read(plug_config_path, "/plug/item[@name='" + plug_name + "']", "config");
            string config_xml = MelnoLia.Config.Plug.GetPlugFile() + plug_name + "/" + plug_config;
            // Relies on HttpContext.Current, so this works only while a web request is being
            // handled.
            if (File.Exists(System.Web.HttpContext.Current.Server.MapPath(config_xml)))
            {
                bFind = true;
            };
            return bFind;
        }
        #endregion

        #region 装载初始化前端调用
        /// <summary>
        ///  装载首页
        /// </summary>
        /// <param name="plug_name"></param>
        /// <returns></returns>
        public static string LoadView(string plug_name)
        {
            // Returns an empty string when the plugin has no item config file. Otherwise it
            // returns the init page's text, or a not-found message when that page is missing.
            string plug_item_config_path = MelnoLia.Config.Plug.GetPlugItemConfigPath(plug_name);
            StringBuilder _Html = new StringBuilder();
            if (File.Exists(plug_item_config_path))
            {
                //plugname/init.htm //配置文件下提供
                string plug_item_tem_path = MelnoLia.Config.Plug.GetPlugItemTemPath(plug_name);
                string plug_item_tem_page = MelnoLia.Config.Plug.GetPlugItemTemPage(plug_name, "init");
                // The template encoding comes from the encoding attribute of the /{plug_name}/tem
                // node in the plugin's config.
                string encoding = XmlHelper.Read(plug_item_config_path, "/" + plug_name + "/tem", "encoding");

                string MapPath = plug_item_tem_page;
                if (File.Exists(MapPath))
                {
                    using (StreamReader objReader = new StreamReader(MapPath, Encoding.GetEncoding(encoding)))
                    {
                        _Html.Append(objReader.ReadToEnd());
                    }
                }
                else
                {
                    _Html.Append("未找到" + plug_name + "插件加载所需模板");
                }
            } 
            return _Html.ToString();
        }

        /// <summary>
        /// 插件文件名称
        /// </summary>
        /// <param name="plug_name"></param>
        /// <param name="_item_name"></param>
        /// <returns></returns>
        public static string LoadView(string plug_name, string _item_name)
        {
            //plug/plugname/item_name.htm //配置文件下提供，可不提供
            StringBuilder _Html = new StringBuilder();
            // Reads the encoding without first checking that the item config exists, unlike the
            // one-argument overload.
            string plug_item_config_path = MelnoLia.Config.Plug.GetPlugItemConfigPath(plug_name);
            string encoding = XmlHelper.Read(plug_item_config_path, "/" + plug_name + "/tem", "encoding");
            string MapPath = MelnoLia.Config.Plug.GetPlugItemTemPage(plug_name, _item_name);
            if (File.Exists(MapPath))
            {
                using (StreamReader objReader = new StreamReader(MapPath, Encoding.GetEncoding(encoding)))
                {
                    _Html.Append(objReader.ReadToEnd());
                }
            }
            else
            {
                // The failure text is returned in place of the page, so the caller receives a
                // string in both cases.
                _Html.Append(plug_name + "模块:["+_item_name+"] 加载失败!");
            }
            return _Html.ToString();
        }

        /// <summary>
        /// Returns an empty string for any arguments.
        /// </summary>
        public static string LoadView(string s, int sdd)
        {
            return "";
        }
        #endregion
    }
}
