/*
 * Plugin helpers. GetMenuTreeList reloads all plugin menu rows on every call and walks them
 * recursively, filling a DropDownList with entries indented by depth through Nex; the depth lives
 * in the static field lay. GetPlugPage finds a plugin by its English name and returns a start
 * page, either read from a file under the site root (mode 1) or fetched over HTTP. PlugPack zips a
 * plugin's setup directory, records the zip path and build time on the plugin record, and returns
 * the path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MelnoLia.Basic.BLL;
using System.Data;
using MelnoLia.Utility;
using MelnoLia.Config;
using System.IO;
using System.Web.UI.WebControls;
using MelnoLia.Data.Model;
using MelnoLia.Utility.Web;

namespace MelnoLia.Basic
{
    /// <summary>
    /// 菜单树 静态
    /// </summary>
    public class PlugServer
    {

        /// <summary>
        /// 获取所有菜单表缓冲
        /// </summary>
        /// <returns></returns>
        public DataTable MenuTreeList()
        {
            // Returns an empty DataTable instead of null when there are no rows.
            DataSet ds = new BLL.dorbefen_PlugMenu().GetAllList();
            DataTable dt = new DataTable();
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                dt = ds.Tables[0];
            }
            return dt;
        }

        /// <summary>
        /// Static depth counter shared by every caller. It is raised before each child and lowered
        /// after that child's subtree is done, so it returns to its starting value when a walk
        /// finishes normally.
        /// </summary>
        public static int lay = 0;
        /// <summary>
        /// 菜单树列表 static
        /// </summary>
        /// <param name="pid"></param>
        /// <param name="plugguid"></param>
        /// <param name="ddl"></param>
        /// <returns></returns>
        public static void GetMenuTreeList(int pid,string plugguid,ref DropDownList ddl)
        {
            PlugServer cpao = new PlugServer();
            DataTable dtMenu = cpao.MenuTreeList();
            if (dtMenu == null || !(dtMenu.Rows.Count > 0))
            {
                return;
            }
            // Selects the children of pid within one plugin, so a pid of 0 lists that plugin's
            // top-level menus.
            DataRow[] rowschild = dtMenu.Select(string.Format("MenuId={0} and PlugGuid='{1}'", pid,plugguid));

            int pid1 = 0;
            int id = 0;
            foreach (DataRow r in rowschild)
            {
                pid1 = MelnoLia.Utility.SafeConvert.ToInt(r["Id"],1);
                id = pid1;
                lay++;
                // The depth of the entries being listed sets their indent.
                string txt = Nex(lay, id, pid, SafeConvert.ToString(r["Name"]));
                ddl.Items.Add(new ListItem(txt, id.ToString()));
                // Recurses into the child's own children. Menu parent links must form a tree, or
                // the walk never ends.
                GetMenuTreeList(pid1,plugguid, ref ddl);
                lay--;
            }
        }

        /// <summary>
        /// 输出标记图符s
        /// </summary>
        /// <param name="x"></param>
        /// <param name="bid"></param>
        /// <param name="pid"></param>
        /// <param name="cname"></param>
        /// <returns></returns>
        public static string Nex(int x, int bid, int pid, string cname)
        {
            StringBuilder val = new StringBuilder();

            // The indent starts as one non-breaking space and doubles on each pass, so depth 1
            // gives 2 spaces and depth 3 gives 8.
            string str = System.Web.HttpUtility.HtmlDecode("&nbsp;");
            char ch = '\xa0';
            //长度相加
            for (int i = 0; i < x; i++)
            {
                str += str;
                ch += ch;
            }
            // Entries under parent 0 get no indent or branch mark.
            if (pid == 0)
            {
                val.Append(cname);
            }
            else
            {
                // "├" is used when bid is not found in the menu list, and "└" when it is.
                if (GetCustomInExist(bid) == false)
                {
                    val.Append(str + "├" + cname);
                }
                else
                {
                    val.Append(str + "└" + cname);
                }
            }
            return val.ToString();
        }

        /// <summary>
        /// 检查是否存在该菜单
        /// </summary>
        /// <param name="pid"></param>
        /// <returns></returns>
        protected static bool GetCustomInExist(int pid)
        {
            PlugServer cpao = new PlugServer();
            DataRow[] dr = cpao.MenuTreeList().Select(string.Format("Id={0}", pid));
            if (dr.Length > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取起始页
        /// </summary>
        /// <param name="plugname"></param>
        /// <returns></returns>
        public static string GetPlugPage(string plugname,string plugitem, int mode)
        {
            string page = plugname + "未安装";
            try
            {
                MelnoLia.Data.Model.dorbefen_Plug pl = GetModelByPlugName(plugname);
                // This replaces the not-installed text before any lookup, so the first message is
                // never returned.
                page = "没有设置起始页";
                if (pl != null)
                {
                  DataTable dt= new BLL.dorbefen_PlugMenu().GetList(string.Format(" PlugGuid='{0}' ",pl.PlugGuid)).Tables[0];
                  // Finds the menu row whose Name equals plugitem and uses its Href as the page
                  // address.
                  DataRow[] dr = dt.Select(string.Format("Name='{0}'",plugitem));
                  if(dr!=null && dr.Length>0)
                    {
                        string href = SafeConvert.ToString(dr[0]["Href"]);
                        // Mode 1 reads the file that Href maps to under the site root. Any other
                        // mode fetches Href over HTTP with UTF-8.
                        if (mode == 1)//静态化方式处理
                        {
                            //站点
                            page = HtmlHelper.GetHtmlByTamPath(System.Web.HttpContext.Current.Server.MapPath("~" + href), "utf-8");
                        }
                        else
                        {
                            page = MelnoLia.Utility.Web.Post.GetPage(href, "utf-8", string.Empty);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MelnoLia.Utility.EasyLog.WriteLog(ex);
                // Any failure is logged and reported as the plugin name followed by a call-error
                // text.
                page = plugname + "调用出错";
            }
            return page;
        }

        /// <summary>
        /// 获取起始页
        /// </summary>
        /// <param name="plugname"></param>
        /// <returns></returns>
        public static string GetPlugPage(string plugname, int mode)
        {
            string page = plugname + "没有安装";
            try
            {
                page = "没有设置起始页";
                // GetModelByPlugName returns an empty model when nothing matches, so pl is not
                // null here. An empty DefaultPage leaves the no-start-page text.
                MelnoLia.Data.Model.dorbefen_Plug pl = GetModelByPlugName(plugname);
                if (!string.IsNullOrEmpty(pl.DefaultPage))
                {
                    if (mode == 1)//静态化方式处理
                    {
                        //站点
                        page = HtmlHelper.GetHtmlByTamPath(System.Web.HttpContext.Current.Server.MapPath("~" + pl.DefaultPage), "utf-8");
                    }
                    else
                    {
                        // The HTTP fetch prefixes the application path to DefaultPage.
                        page = MelnoLia.Utility.Web.Post.GetPage(xytools.ApplicationPath() + pl.DefaultPage, "utf-8", string.Empty);
                    }
                }
            }
            catch
            {
                // Errors here are not logged, unlike the other overload.
                page = plugname + "调用出错";
            }
            return page;
        }

        /// <summary>
        /// 获取安装目录
        /// </summary>
        /// <param name="plugname"></param>
        /// <returns></returns>
        public static MelnoLia.Data.Model.dorbefen_Plug GetModelByPlugName(string plugname)
        {
            // A null name is treated as empty and quotes are doubled. When several rows match, the
            // first one is used.
            List<MelnoLia.Data.Model.dorbefen_Plug> lt = new BLL.dorbefen_Plug().GetModelList(string.Format(" PlugNameEn='{0}' ", (plugname ?? string.Empty).Replace("'", "''")));
            MelnoLia.Data.Model.dorbefen_Plug m = new MelnoLia.Data.Model.dorbefen_Plug();
            if (lt != null && lt.Count > 0)
            {
                m = lt[0];
            }
            // Returns a new empty model instead of null when nothing matches, so callers should
            // check its fields.
            return m;
        }

        /// <summary>
        /// 获取当前插件安装目录路径
        /// </summary>
        /// <param name="plugid"></param>
        /// <returns></returns>
        public static string GetCurPlugDir(int plugid)
        {
            string plugsetupdir = string.Empty;
            MelnoLia.Data.Model.dorbefen_Plug m = new BLL.dorbefen_Plug().GetModel(plugid);
            if (!string.IsNullOrEmpty(m.SetUpDir))
            {
                // The directory is made app-relative with "~" and created by IO.CreateDirectory.
                // An empty SetUpDir returns an empty string.
                plugsetupdir = "~" + m.SetUpDir;
                IO.CreateDirectory(plugsetupdir);
            }
            return plugsetupdir;
        }

        /// <summary>
        /// 生成压缩文件返回路径
        /// </summary>
        /// <param name="plugid"></param>
        /// <returns></returns>
        public static string PlugPack(int plugid)
        {
            string plugsetupdir = string.Empty;
            try
            {
                MelnoLia.Data.Model.dorbefen_Plug m = new BLL.dorbefen_Plug().GetModel(plugid);
                // The zip is named after PlugNameEn inside the configured plugin file folder.
                m.PlugZip = Config.Plug.GetPlugFile() + m.PlugNameEn + ".zip";
                // Both the setup directory and the zip path are turned into physical paths before
                // zipping.
                string[] files = new string[] { System.Web.HttpContext.Current.Server.MapPath(GetCurPlugDir(plugid)), System.Web.HttpContext.Current.Server.MapPath(m.PlugZip) };
                ZipTool t = new ZipTool();
                t.ZipFileFromDirectory(files[0], files[1], 6);
                m.PlugZipBulidTime = DateTime.Now.ToString();
                // Saves the new zip path and build time on the plugin record.
                new MelnoLia.Basic.BLL.dorbefen_Plug().Update(m);
                plugsetupdir = m.PlugZip;
            }catch(Exception ex){
                EasyLog.WriteLog(ex);

            }
            finally
            {

            }
            // Returns the app-relative zip path, or an empty string when any step threw; the
            // exception is logged.
            return plugsetupdir;
        }
    }
}
