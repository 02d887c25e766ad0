/*
 * Resolves columns (custom categories) from a cached copy of the vColumnList view and follows
 * their cc_P_id parent links, where 0 marks a top-level column, to build ancestor sets, downward
 * chains, breadcrumb links and directory paths. The recursive walkers add to instance fields
 * (dicCustomClassTrees, dicCustomClassTreesByPid, sbPositionShow, sbPosition, sbCustomClassPath)
 * and return what those fields hold. A second walk on the same instance therefore adds to the
 * first one's result, which is why the static callers create a new ColumnServer for each walk.
 * Breadcrumbs are first collected child-to-root as '|'-separated segments and then read backwards
 * to emit root-first links. The path helpers turn a column's directory chain into an HTML address
 * according to the configured PathType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using MelnoLia.Utility;
using MelnoLia.Config;
using MelnoLia.Basic.BLL;
using MelnoLia.Data.Model;

namespace MelnoLia.Basic
{
    public class ColumnServer
    {
        /// <summary>
        /// 自定义栏目存路径
        /// </summary>
        public string CustomClassPath;

        /// <summary>
        /// Accumulator for GetCustomClassPath; nothing in that method clears it, so a second call
        /// on the same instance appends to the first path.
        /// </summary>
        public StringBuilder sbCustomClassPath = new StringBuilder();

        /// <summary>
        /// Ancestor ids collected by GetCustomClassTree, stored with the id string as both key and
        /// value so the dictionary acts as a set.
        /// </summary>
        private Dictionary<string, string> dicCustomClassTrees = new Dictionary<string, string>();        
        /// <summary>
        /// Parent ids collected by GetCustomClassTreeByPid while it walks downward, stored as a set
        /// in the same way.
        /// </summary>
        private Dictionary<string, string> dicCustomClassTreesByPid = new Dictionary<string, string>();   

        /// <summary>
        /// Accumulator for GetCustomClassPositionShowData, built child-to-root as
        /// "id,name|id,name".
        /// </summary>
        private StringBuilder sbPositionShow = new StringBuilder();
        /// <summary>
        /// Accumulator for GetCustomClassPositionData, built child-to-root as
        /// "dir,name,htmlfile,id|...".
        /// </summary>
        private StringBuilder sbPosition = new StringBuilder();

        /// <summary>
        /// 是直系关系栏目
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="cid2"></param>
        /// <returns></returns>
        public bool GetIsTree(int cid, int cid2)
        {
            // Returns true when either column lies on the other's upward chain or first-child
            // downward chain; both ancestor sets include the start id itself, so GetIsTree(5, 5)
            // is true whenever column 5 exists.
            bool result = false;
            // The walks for cid run on throwaway instances, so dic1 and dic2 are separate from
            // this instance's fields, which the cid2 walks below fill.
            Dictionary<string, string> dic1 = new ColumnServer().GetCustomClassTree(cid);
            Dictionary<string, string> dic2 = new ColumnServer().GetCustomClassTreeByPid(cid);
            // The fields are replaced before the cid2 walks so that anything an earlier call left
            // in them cannot make cid2's sets too large.
            dicCustomClassTrees = new Dictionary<string, string>();//清理
            dicCustomClassTreesByPid = new Dictionary<string, string>();//清理
            Dictionary<string, string> dic3 = GetCustomClassTree(cid2);
            Dictionary<string, string> dic4 = GetCustomClassTreeByPid(cid2);
            // Example: for chain 9 → 4 → 1, GetIsTree(9, 1) is true because "1" is in dic1, the
            // ancestor set of 9.
            if (dic1.ContainsKey(cid2.ToString()) || dic2.ContainsKey(cid2.ToString()))
            {
                result = true;
            }
            if (dic3.ContainsKey(cid.ToString()) || dic4.ContainsKey(cid.ToString()))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 获取自定义栏目树
        /// </summary>
        /// <param name="pid"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetCustomClassTreeByPid(int pid)
        {
            // Only rows[0] is followed, so this walks a single first-child chain and not the whole
            // subtree. Example: if 1 has first child 4 and 4 has first child 9 with no children,
            // the result is {"1","4"}; 9 is never added because no row names it as a parent.
            DataRow[] rows = CacheCustomClass().Select(string.Format("cc_P_id={0}", pid));
            if (rows.Length > 0)
            {
                // The stored key is the parent id (equal to pid), not the child's id.
                string parentid = rows[0]["cc_P_id"].ToString();
                if (!dicCustomClassTreesByPid.ContainsKey(parentid))
                {
                    dicCustomClassTreesByPid.Add(parentid, parentid);
                }
                int id = int.Parse(rows[0]["cc_ID"].ToString());
                // Stops when a child row has id 0, so a row with cc_ID 0 ends the walk.
                if (id != 0)
                {
                    GetCustomClassTreeByPid(id);
                }
            }
            return dicCustomClassTreesByPid;
        }

        /// <summary>
        /// 获取自定义栏目树
        /// </summary>
        /// <param name="ccid"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetCustomClassTree(int ccid)
        {
            // Example: for 9 → 4 → 1 → 0 the result is {"9","4","1"}. If ccid has no row, the
            // field is returned unchanged, which is empty on a new instance.
            DataRow[] rows = CacheCustomClass().Select(string.Format("cc_ID={0}", ccid));
            if (rows.Length > 0)
            {
                string id = rows[0]["cc_ID"].ToString();
                if (!dicCustomClassTrees.ContainsKey(id))
                {
                    dicCustomClassTrees.Add(id, id);
                }
                // cc_P_id must hold an integer; a DBNull value turns into an empty string and
                // int.Parse throws.
                int parentid = int.Parse(rows[0]["cc_P_id"].ToString());
                if (parentid != 0)
                {
                    GetCustomClassTree(parentid);
                }
            }
            return dicCustomClassTrees;
        }

        #region
        /// <summary>
        /// 缓存自定义分类
        /// </summary>
        public static System.Data.DataTable CacheCustomClass()
        {
            // Every lookup in this class reads this table. Edits to columns are seen only after
            // RemoveCacheCustomClass or after the entry expires (ExpireTime 20, in xyCache's
            // units).
            xyCache cache = new xyCache("CustomClass");
            DataTable dt = (DataTable)cache.GetCache();
            if (dt == null)
            {
                // A cache miss loads the entire view with no filter.
                DataSet ds = DbHelperSQL.Query(" select * from vColumnList ");
                dt = ds.Tables[0];
                cache.ExpireTime = 20;
                cache.SetCache(dt);
            }
            return dt;
        }

        /// <summary>
        /// 缓存自定义分类
        /// </summary>
        public static DataTable CurrentCacheCustomClass()
        {
            // The cache key does not include the template group. The cached rows belong to
            // whatever group was current when they were loaded, until they expire or
            // RemoveCurrentCacheCustomClass clears them.
            xyCache cache = new xyCache("CurrentCacheCustomClass");
            DataTable dt = (DataTable)cache.GetCache();
            string tgroup = SiteInfo.GetSiteInfo().TemplateGroup;
            if (dt == null)
            {
                // Single quotes in the group name are doubled so it stays inside the SQL string
                // literal.
                DataSet ds = DbHelperSQL.Query(string.Format("select * from vColumnList  where cc_TemplateGroup='{0}' ", tgroup.Replace("'", "''")));
                dt = ds.Tables[0];
                cache.ExpireTime = 20;
                cache.SetCache(dt);
            }
            return dt;
        }

        /// <summary>
        /// 清理自定义分类
        /// </summary>
        public static void RemoveCacheCustomClass()
        {
            xyCache cache = new xyCache("CustomClass");
            if (cache!=null)
                cache.Clear();
        }

        /// <summary>
        ///  清理当前自定义分类
        /// </summary>
        public static void RemoveCurrentCacheCustomClass()
        {
            // Clears the full list as well, because both tables come from the same view.
            RemoveCacheCustomClass();
            xyCache cache = new xyCache("CurrentCacheCustomClass");
            if (cache != null)
                cache.Clear();
        } 
        #endregion

        #region 自定义分类缓存数据 Id
        /// <summary>
        /// 获得栏目名称
        /// </summary>
        public static string GetColunNameByid(int cid)
        {
            string path = string.Empty;
            // Returns an empty string when no column has this id.
            DataRow[] rows = CacheCustomClass().Select(string.Format("cc_ID={0}", cid));
            if (rows!=null && rows.Length > 0)
            {
                 path = SafeConvert.ToString(rows[0]["cc_Name"]);
            }
            return path;
        }

        /// <summary>
        /// 通过栏目id 得到模板组名
        /// </summary>
        /// <param name="cid"></param>
        public static string GetTemplateGroupByid(int cid)
        {
            DataRow[] rows = CacheCustomClass().Select(string.Format("cc_ID={0}", cid));
            // The id must exist; with no match, rows[0] throws IndexOutOfRangeException.
            return rows[0]["cc_TemplateGroup"].ToString();
        }

        /// <summary>
        /// 获取自定义分类中HtmlFile
        /// </summary>
        /// <param name="cc_id"></param>
        /// <returns></returns>
        public string GetHtmlFileById(int cc_id)
        {
            DataRow[] rows = CacheCustomClass().Select(string.Format("cc_ID={0}", cc_id));
            // Has the same precondition: an unknown cc_id makes rows[0] throw.
            return rows[0]["cc_HtmlFile"].ToString();
        }

        /// <summary>
        /// 获取内容模板
        /// </summary>
        /// <param name="cc_id"></param>
        /// <returns></returns>
        public static string GetContemplate(int cc_id)
        {
            string file = string.Empty;
            DataRow[] rows = CacheCustomClass().Select(string.Format("cc_ID={0}", cc_id));
            // A DBNull column becomes an empty string through ToString, which skips the template
            // lookup.
            if (rows != null && rows.Length > 0 && rows[0]["cc_ContemplateGUID"]!=null)
            {
                file = rows[0]["cc_ContemplateGUID"].ToString();
            }
            if (!string.IsNullOrEmpty(file))
            {
                BLL.dorbefen_Template template = new BLL.dorbefen_Template();
                // Turns the stored template GUID into the template's FilePath. If no template
                // matches, the GUID itself is returned.
                List<MelnoLia.Data.Model.dorbefen_Template> li = template.GetModelList(string.Format("GUID='{0}'", file.Replace("'", "''")));
                if (li.Count > 0)
                    file = li[0].FilePath;
            }
            return file;
        }

        /// <summary>
        /// 获取自定义分类中TemplateGUID
        /// </summary>
        /// <param name="cc_id"></param>
        /// <returns></returns>
        public static string GetTemplate(int cc_id)
        {
            string file = string.Empty;
            DataRow[] rows = CacheCustomClass().Select(string.Format("cc_ID={0}", cc_id));
            // Same steps as GetContemplate, but uses the cc_TemplateGuid column (the list/column
            // template) in place of the content template column.
            if (rows != null && rows.Length > 0 && rows[0]["cc_TemplateGuid"]!=null)
            {
                file = rows[0]["cc_TemplateGuid"].ToString();
            }
            if (!string.IsNullOrEmpty(file))
            {
                BLL.dorbefen_Template template = new BLL.dorbefen_Template();
                List<MelnoLia.Data.Model.dorbefen_Template> li = template.GetModelList(string.Format("GUID='{0}'", file.Replace("'", "''")));
                if (li.Count > 0)
                    file = li[0].FilePath;
            }
            return file;
        }  
        #endregion

        #region 搜索 自定义分类中
        /// <summary>
        /// 通过自定义栏目id得到路径执行过程
        /// </summary>
        /// <param name="cc_id">自定义栏目id</param>
        /// <returns></returns>
        public string GetCustomClassPositionShowData(int cc_id, int language)
        {
            // Appends "id,name" for this column, then "|" and the parent's segment, giving
            // child-to-root order, e.g. "9,Shoes|4,Clothing|1,Products".
            DataRow[] rows = CacheCustomClass().Select(string.Format("cc_ID={0}", cc_id));
            string cc_name = string.Empty;
            if (rows.Length > 0)
            {
                sbPositionShow.Append(rows[0]["cc_ID"].ToString());
                sbPositionShow.Append(",");
                //从语言版本判断
                if (language == 1)
                {
                    // Language 1 uses the stored cc_Name. Any other language looks up the
                    // translated text by this column's id.
                    cc_name = rows[0]["cc_Name"].ToString();
                }
                else
                {
                    cc_name = LanguageServer.GetEnText(language, "dorbefen_CustomClass", "cc_Name",cc_id.ToString());
                }
                sbPositionShow.Append(cc_name);
                int cc_p_id = int.Parse(rows[0]["cc_P_id"].ToString());
                if (cc_p_id != 0)
                {
                    sbPositionShow.Append("|");
                    GetCustomClassPositionShowData(cc_p_id, language);
                }
            }
            return sbPositionShow.ToString();
        }
        #endregion

        #region 获取内容页的位置 自定义分类中
        /// <summary>
        /// 通过自定义栏目id得到路径执行过程
        /// </summary>
        /// <param name="cc_id">自定义栏目id</param>
        /// <returns></returns>
        public string GetCustomClassPositionData(int cc_id)
        {
            // Each level adds four comma-separated fields, "dir,name,htmlfile,id". A comma inside
            // any value shifts the fields that GetCustomClassPosition reads by index.
            DataRow[] rows = CacheCustomClass().Select(string.Format("cc_ID={0}", cc_id));
            if (rows.Length > 0 )
            {
                sbPosition.Append(rows[0]["cc_Dirname"].ToString());
                sbPosition.Append(",");
                sbPosition.Append(rows[0]["cc_Name"].ToString());
                sbPosition.Append(",");
                sbPosition.Append(rows[0]["cc_HtmlFile"].ToString());
                sbPosition.Append(",");
                sbPosition.Append(rows[0]["cc_Id"].ToString());
                int cc_p_id = int.Parse(rows[0]["cc_P_id"].ToString());
                if (cc_p_id != 0)
                {
                    sbPosition.Append("|");
                    GetCustomClassPositionData(cc_p_id);
                }
            }
            return sbPosition.ToString();
        }

        /// <summary>
        /// 通过自定义栏目id得到路径执行过程
        /// </summary>
        /// <param name="cc_id">自定义栏目id</param>
        /// <returns></returns>
        public static string GetCustomClassPositionShow(int cc_id, int type, string nextStr,int language)
        {
            // A new instance is used so the breadcrumb accumulator starts empty.
            string cc_path = new ColumnServer().GetCustomClassPositionShowData(cc_id,language);
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(cc_path))
            {
                string[] cc_arr = cc_path.Split(new char[] { '|' });
                for (int i = 0; i < cc_arr.Length; i++)
                {
                    // Reads the segments from last to first, so "9,Shoes|4,Clothing" yields the
                    // Clothing link and then the Shoes link, each followed by nextStr, including
                    // the last one.
                    string[] temp = cc_arr[cc_arr.Length - 1 - i].Split(new char[] { ',' });
                    if (!string.IsNullOrEmpty(temp[0]))
                    {
                        sb.Append(string.Format("<a href=\"/View/Column.aspx?cid={0}\" target='_blank'>{1}</a>{2}", temp[0], temp[1], nextStr));
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 通过自定义栏目id得到路径执行过程
        /// </summary>
        /// <param name="cc_id">自定义栏目id</param>
        /// <returns></returns>
        public static string GetCustomClassPosition(int cc_id, int type, string nextStr, int language)
        {
            // Builds root-first breadcrumb links to generated HTML pages, using the four fields
            // per level from GetCustomClassPositionData.
            ColumnServer cm = new ColumnServer();
            string cc_path = cm.GetCustomClassPositionData(cc_id);
            string apppath = xytools.ApplicationPath() + "/";
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(cc_path))
            {
                StringBuilder path = new StringBuilder();
                string[] cc_arr = cc_path.Split(new char[] { '|' });
                for (int i = 0; i < cc_arr.Length; i++)
                {
                    string[] temp = cc_arr[cc_arr.Length - 1 - i].Split(new char[] { ',' });
                    string path1 = temp[0];
                    string fileName = temp[2];
                    string className = temp[1];
                    int ccm_id = SafeConvert.ToInt(temp[3]);
                    // Levels with an empty directory name or an id that does not convert to a
                    // non-zero int produce no link.
                    if (!string.IsNullOrEmpty(path1) && ccm_id != 0)
                    {
                        // A new instance per level is needed because GetCustomClassPath appends to
                        // its instance field.
                        string paths = new ColumnServer().GetCustomClassPath(ccm_id);
                        path = new StringBuilder();
                        path.Append(GetHtmlPath(paths, fileName, type));
                        sb.AppendFormat("<a href=\"{0}\" target=''>{1}</a>{2}", path.ToString(), className, nextStr);
                    }
                }
            }
            return sb.ToString();
        }
        #endregion

        #region 路径
        /// <summary>
        /// 通过类型获得html地址
        /// </summary>
        /// <param name="path">带ID</param>
        /// <param name="htmlfile"></param>
        /// <param name="type">0 为列表1为内容</param>
        /// <returns></returns>
        public static string GetHtmlPath(string path, string htmlfile, int type)
        {
            // Returns "/" when path or htmlfile is empty, and an empty string when PathType is
            // neither "0" nor "1".
            StringBuilder htmlpath = new StringBuilder();
            if (!string.IsNullOrEmpty(path) && !string.IsNullOrEmpty(htmlfile))
            {
                //如果返回1 表示保存目录结构 否则生成为 _alkdjz.html
                if (MelnoLia.Config.Basic.GetBuildInfo.PathType == "1")
                {
                    // PathType "1" keeps the full directory tree: "/products/clothing" with
                    // "list.html" gives "/products/clothing/list.html".
                    htmlpath.Append(string.Format("{0}/{1}", path, htmlfile));
                }
                if (MelnoLia.Config.Basic.GetBuildInfo.PathType == "0")
                {
                    string htmlpath1 = path;
                    if (type == 1)
                    {
                        // Content pages (type 1) with PathType "0": GetHtmlFileName flattens
                        // "/products/clothing" and "list.html" to "products_clothing_list.html",
                        // and the insert below prefixes "/products/", giving
                        // "/products/products_clothing_list.html".
                        GetHtmlFileName(ref htmlpath, htmlpath1, htmlfile);
                        string str = SimPathString(path) + "/";
                        htmlpath.Insert(0, str);
                    }
                    if (type == 0)
                    {
                        // List pages (type 0) with PathType "0" keep only the first directory:
                        // "/products/list.html".
                        htmlpath1 = SimPathString(path);
                        htmlpath.Append(string.Format("{0}/{1}", htmlpath1, htmlfile));
                    }
                }
            }
            else
            {
                htmlpath.Append("/");
            }
            // Collapses the double slashes that appear when the path already ends with '/'.
            return htmlpath.Replace("//", "/").ToString();
        }


        /// <summary>
        /// 简化路径字符串 /Plug
        /// </summary>
        /// <param name="_path"></param>
        public static string SimPathString(string _path)
        {
            // Keeps only the first directory. "/products/clothing" splits into ["", "products",
            // "clothing"], and paths[1] gives "/products". The input should start with '/': "a/b"
            // gives "/b", and a string with no '/' makes paths[1] throw. An empty string gives
            // "/".
            StringBuilder path_ = new StringBuilder(_path);
            if (path_ != null && path_.ToString() != "")
            {
                string[] paths = path_.ToString().Split(new char[] { '/' });
                if (paths != null && paths.Length > 0)
                {
                    path_ = new StringBuilder();
                    path_.Append("/").Append(paths[1]);
                }
            }
            else
            {
                path_.Append("/");
            }
            return path_.ToString();
        }

        /// <summary>
        /// With PathType "0", drops the leading slashes and joins the directories and the file name
        /// with '_'. A path of length 0 or 1, such as "/", adds only the file name. With PathType
        /// "1", only the file name is appended.
        /// </summary>
        public static void GetHtmlFileName(ref StringBuilder htmlpath, string path, string htmlfile)
        {
            if (MelnoLia.Config.Basic.GetBuildInfo.PathType == "0")
            {
                if (path.Length > 1)
                {
                    htmlpath.Append(path.TrimStart(new char[] { '/' }));
                    htmlpath.Replace("/", "_");
                    htmlpath.Append("_");
                }
                htmlpath.Append(htmlfile);
            }
            if (MelnoLia.Config.Basic.GetBuildInfo.PathType == "1")
            {
                htmlpath.Append(htmlfile);
            }
        }

        /// <summary>
        /// 获取跳转目录
        /// </summary>
        /// <param name="cid"></param>
        /// <returns></returns>
        public static string GetDir(int cid)
        {
            // Returns the full column path for PathType "1", only its first directory for "0", and
            // an empty string otherwise.
            string path = string.Empty;
            if (MelnoLia.Config.Basic.GetBuildInfo.PathType == "1")
            {
                path = new ColumnServer().GetCustomClassPath(cid);
            }
            if (MelnoLia.Config.Basic.GetBuildInfo.PathType == "0")
            {
                path = SimPath(cid);
            }
            return path;
        }

        /// <summary>
        /// 通过栏目ID生成路径
        /// /Plug/ProductCateg/Id/pages/Id
        /// </summary>
        /// <param name="cid"></param>
        /// <returns></returns>
        public static string SimPath(int cid)
        {
            // Uses a new instance because GetCustomClassPath appends to its field.
            StringBuilder path = new StringBuilder(new ColumnServer().GetCustomClassPath(cid));
            return SimPathString(path.ToString());
        }


        /// <summary>
        /// 获得自定义栏目路径
        /// </summary>
        /// <param name="cc_id"></param>
        /// <returns></returns>
        public string GetCustomClassPath(int cc_id)
        {
            // The upward walk appends child-first, e.g. "/shoes/clothing/products" for shoes →
            // clothing → products.
            DataRow[] rows = CacheCustomClass().Select(string.Format("cc_ID={0}", cc_id));
            if (rows.Length > 0)
            {
                sbCustomClassPath.Append("/");
                sbCustomClassPath.Append(rows[0]["cc_Dirname"].ToString());
                int cc_p_id = int.Parse(rows[0]["cc_P_id"].ToString());
                if (cc_p_id != 0)
                {
                    GetCustomClassPath(cc_p_id);
                }
                else
                {
                    //对路径进行排序
                    string[] arr = sbCustomClassPath.ToString().Split('/');
                    // A single-level path such as "/products" splits into just 2 parts and is left
                    // as is.
                    if (arr.Length > 2)
                    {
                        sbCustomClassPath = new StringBuilder();
                        for (int i = 0; i < arr.Length; i++)
                        {
                            string cc = arr[arr.Length - 1 - i].ToString();
                            if (cc != "")
                            {
                                sbCustomClassPath.Append("/");
                                sbCustomClassPath.Append(cc);
                            }
                        }
                    }
                }
            }
            return sbCustomClassPath.ToString();
        }
        #endregion

        #region 栏目
        /// <summary>
        /// 通过栏目ID得到是否存在该栏目
        /// </summary>
        /// <param name="cc_id"></param>
        /// <returns></returns>
        public bool GetCustomInExist(int cc_id)
        {
            DataRow[] rows = CacheCustomClass().Select(string.Format("cc_ID={0}", cc_id));
            if (rows.Length > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 通过栏目ID得到栏目中文名
        /// </summary>
        /// <param name="cc_id"></param>
        /// <returns></returns>
        public string GetCnameBycid(int cc_id)
        {
            string cname = string.Empty;
            DataRow[] rows = CacheCustomClass().Select(string.Format("cc_ID={0}", cc_id));
            if (rows.Length > 0)
            {
                // "cc_name" still finds the cc_Name column, because DataRow column lookup falls
                // back to case-insensitive matching.
                cname = rows[0]["cc_name"].ToString();
            }
            return cname;
        }
        #endregion

        #region
        /// <summary>
        /// 获得顶级
        /// </summary>
        /// <param name="cid"></param>
        /// <returns></returns>
        public static int GetTop(int cid)
        {
            int tid = 0;
            try
            {
                // Relies on a database function GetTop that returns the top-level column for cid.
                string sql = string.Format("select cc_ID from GetTop({0})", cid);
                DataSet ds = DbHelperSQL.Query(sql);
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    // Stays 0 when no row comes back, and the empty catch also turns any database
                    // error into 0.
                    tid = SafeConvert.ToInt(ds.Tables[0].Rows[0][0]);
                }
            }
            catch
            {
            }
            finally
            {
            }
            return tid;
        }
        #endregion

    }
}
