/*
 * Business layer for a tree of channel rows, each holding a cc_ID and a parent cc_P_id, where a
 * parent of 0 ends the upward walk. It filters the channel table returned by the DAL with
 * DataTable.Select to walk the tree upward and downward. Two instance dictionaries act as
 * accumulators shared by the recursive walks, and GetIsTree resets them between walks. It also
 * builds breadcrumb link strings from the DAL's '|'-separated position text, plus static path
 * helpers that choose a full or shortened directory layout from the configured PathType. The
 * remaining members hand inserts, updates, deletes, list queries and cached model lookups to the
 * DAL.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using MelnoLia.DAL;
using MelnoLia.Model;
using MelnoLia.Utility;
using MelnoLia.Config.Basic;

namespace MelnoLia.BLL
{
    /// <summary>
    /// dorbefen_CustomClass
    /// </summary>
    public class dorbefen_CustomClass
    {
        /// <summary>
        /// Used by instance members. The static path helpers create their own DAL object because
        /// they cannot reach this field.
        /// </summary>
        private readonly MelnoLia.DAL.dorbefen_CustomClass dal = new MelnoLia.DAL.dorbefen_CustomClass();

        /// <summary>
        /// Collects the IDs found by GetCustomClassTree across its recursive calls. That method
        /// never clears it, so a second call on the same instance adds to the first result.
        /// </summary>
        Dictionary<string, string> dicCustomClassTrees = new Dictionary<string, string>();
        /// <summary>
        /// The matching accumulator for GetCustomClassTreeByPid, with the same carry-over between
        /// calls.
        /// </summary>
        Dictionary<string, string> dicCustomClassTreesByPid = new Dictionary<string, string>();

        public dorbefen_CustomClass()
        { }

        #region â— é¢‘é“ç¼“å­˜â— ï¼ˆä¸æ”¯æŒå¤šè¯­å¤‡æ¶ˆå¤±ï¼‰
        /// <summary>
        /// Each level of either tree walk calls this once and filters the returned table with
        /// Select.
        /// </summary>
        public DataTable getCacheCustomClass()
        {
            return dal.CacheCustomClass();
        }

        public void RemoveCacheCustomClass()
        {
            dal.RemoveCacheCustomClass();
        }
        #endregion

        /// <summary>
        /// æ±‚cid,cid2å½¼æ­¤æ˜¯å¦æœ‰éš”ä»£å…³ç³»ï¼Œæœ‰åˆ™ä¸ºtree,æ²¡æœ‰åˆ™ä¸ºfalse
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="cid2"></param>
        /// <returns></returns>
        public bool GetIsTree(int cid, int cid2)
        {
            // True when either channel lies on the other's upward ancestor chain or its
            // first-child chain. A channel compared with itself gives true when it exists in the
            // table. Example: if 5 has parent 3, GetIsTree(5, 3) is true because 3 is among 5's
            // ancestors.
            bool _return = false;
            Dictionary<string, string> dic1 = GetCustomClassTree(cid);
            Dictionary<string, string> dic1_pid = GetCustomClassTreeByPid(cid);
            //ç½®ç©º å¦åˆ™å½•å…¥é‡å¤æ•°æ®
            dicCustomClassTrees = new Dictionary<string, string>();
            dicCustomClassTreesByPid = new Dictionary<string, string>();

            Dictionary<string, string> dic2 = GetCustomClassTree(cid2);
            Dictionary<string, string> dic2_pid = GetCustomClassTreeByPid(cid2);
            //ç½®ç©º å¦åˆ™å½•å…¥é‡å¤æ•°æ®
            dicCustomClassTrees = new Dictionary<string, string>();
            // Reset again so the next walk on this instance starts empty.
            dicCustomClassTreesByPid = new Dictionary<string, string>();

            // Dictionary keys are IDs stored as strings, so the int arguments are converted with
            // ToString before lookup.
            if (dic1.ContainsKey(cid2.ToString()) || dic1_pid.ContainsKey(cid2.ToString()))
            {
                _return = true;
            }

            if (dic2.ContainsKey(cid.ToString()) || dic2_pid.ContainsKey(cid.ToString()))
            {
                _return = true;
            }

            return _return;
        }


        /// <summary>
        /// é€’å½’è·å–æŸé¢‘é“å¯¹åº”çš„é¢‘é“é›†åˆ
        /// </summary>
        /// <param name="ccid">é¢‘é“ID</param>
        public Dictionary<string, string> GetCustomClassTree(int ccid)
        {
            // The filter is built from the int ID, for example "cc_ID=5". No matching row ends the
            // walk and returns what has been collected so far.
            DataRow[] dr = getCacheCustomClass().Select(string.Format("cc_ID={0}", ccid));
            if (dr.Length > 0)
            {
                string cc_id = dr[0]["cc_ID"].ToString();
                if (!dicCustomClassTrees.ContainsKey(cc_id))
                {
                    // Records this channel, then climbs to its parent, so the result holds the
                    // start channel and every ancestor. Example: 9 with parent 5, 5 with parent 3
                    // and 3 with parent 0 yield {9, 5, 3}.
                    dicCustomClassTrees.Add(cc_id, cc_id);
                }
                // cc_P_id must hold integer text; an empty or non-numeric parent value makes
                // int.Parse throw.
                int cc_P_id = int.Parse(dr[0]["cc_P_id"].ToString());
                // A parent of 0 stops the recursion. The parent chain must end at 0 or at an ID
                // missing from the table, since a loop in it would recurse without end.
                if (cc_P_id != 0)
                {
                    GetCustomClassTree(cc_P_id);
                }
            }
            return dicCustomClassTrees;
        }


        /// <summary>
        /// æ ¹æ®çˆ¶çº§èŠ‚ç‚¹è·å–å­èŠ‚ç‚¹
        /// </summary>
        /// <param name="pid">é¢‘é“pid</param>
        public Dictionary<string, string> GetCustomClassTreeByPid(int pid)
        {
            // Finds the children of pid. If there are none, pid itself is not recorded.
            DataRow[] dr = getCacheCustomClass().Select(string.Format("cc_P_id={0}", pid));
            if (dr.Length > 0)
            {
                // The value recorded is a child's cc_P_id, which equals pid, so this dictionary
                // collects the parents on the path rather than the children.
                string cc_id = dr[0]["cc_P_id"].ToString();
                if (!dicCustomClassTreesByPid.ContainsKey(cc_id))
                {
                    dicCustomClassTreesByPid.Add(cc_id, cc_id);
                }
                // Only the first child returned by Select is followed. Example: 3 has children 5
                // and 7 with 5 returned first, 5 has child 9, and 9 has none; the walk records 3
                // and 5, then stops at 9, giving {3, 5}.
                int cc_P_id = int.Parse(dr[0]["cc_ID"].ToString());
                if (cc_P_id != 0)
                {
                    GetCustomClassTreeByPid(cc_P_id);
                }
            }
            return dicCustomClassTreesByPid;
        }


        /// <summary>
        /// æ ¹æ®é¢‘é“idè·å–é™æ€htmlæ–‡ä»¶
        /// </summary>
        /// <param name="id">é¢‘é“ID</param>
        /// <returns></returns>
        public string GetHtmlFileById(int id)
        {
            return dal.GetHtmlFileById(id);
        }

        /// <summary>
        /// æ ¹æ® cc_id è·å–å…¶å¯¹åº”çš„å…³è”å†…å®¹æ¨¡æ¿ï¼ˆcc_Contemplateï¼‰
        /// </summary>
        /// <param name="cc_id">é¢‘é“ID</param>
        /// <returns></returns>
        public string GetContemplate(int cc_id)
        {
            return dal.GetContemplate(cc_id);
        }

        /// <summary>
        /// æ ¹æ® cc_id è·å–å…¶å¯¹åº”çš„å½“å‰é¢‘é“æ¨¡æ¿ï¼ˆcc_Template)
        /// </summary>
        /// <param name="cc_id">é¢‘é“ID</param>
        /// <returns></returns>
        public string GetTemplate(int cc_id)
        {
            return dal.GetTemplate(cc_id);
        }

        /// <summary>
        ///  æ ¹æ® cc_idè·å–å…¶è¿è¡Œä½ç½®æ ‡å¿— - å¸¦é“¾æ¥
        /// </summary>
        /// <param name="id">é¢‘é“ID</param>
        /// <returns></returns>
        public string GetCustomClassPositionShow(int cc_id, string nextStr)
        {
            // Each '|' piece is read as "id,name". Pieces are taken from last to first, so the
            // last piece becomes the first link.
            string ccPosition = dal.GetCustomClassPositionShowData(cc_id);
            StringBuilder stringLink = new StringBuilder();

            if (!string.IsNullOrEmpty(ccPosition))
            {
                string[] ccIdAndNames = ccPosition.Split('|');
                for (int i = 0; i < ccIdAndNames.Length; i++)
                {
                    // Example: "5,News|1,Home" with nextStr " > " gives a Home link, then a News
                    // link, each followed by " > ", including after the last. Pieces with an empty
                    // id, such as after a trailing '|', are skipped. A non-empty id needs a name
                    // after its comma.
                    string[] ccIdAndName = ccIdAndNames[ccIdAndNames.Length - 1 - i].Split(',');
                    if (!string.IsNullOrEmpty(ccIdAndName[0]))
                    {
                        stringLink.Append(string.Format("<a href=\"/Call/ShowCustomClass.aspx?cid={0}\" target='_blank'>{1}</a>{2}", ccIdAndName[0], ccIdAndName[1], nextStr));
                    }
                }
            }
            return stringLink.ToString();

        }


        /// <summary>
        /// æ ¹æ® cc_idè·å–å…¶è¿è¡Œä½ç½®æ ‡å¿—  - ä¸å¸¦é“¾æ¥
        /// </summary>
        /// <param name="id">é¢‘é“ID</param>
        /// <returns></returns>
        public string GetCustomClassPosition(int cc_id, string nextStr)
        {
            // Pieces here are read as "id,name,file", again from last to first, and each needs all
            // three parts.
            string ccPosition = dal.GetCustomClassPositionData(cc_id);
            string position = xytools.ApplicationPath() + "/";
            StringBuilder stringLink = new StringBuilder();
            if (!string.IsNullOrEmpty(ccPosition))
            {
                StringBuilder dir = new StringBuilder();
                string[] ccIdAndNames = ccPosition.Split('|');
                for (int i = 0; i < ccIdAndNames.Length; i++)
                {
                    string[] ccIdAndName = ccIdAndNames[ccIdAndNames.Length - 1 - i].Split(',');
                    if (!string.IsNullOrEmpty(ccIdAndName[0]))
                    {
                        // dir grows by one ID per piece, so each link points into the nested
                        // directory of all earlier IDs. Example:
                        // "7,Sub,index.html|2,Top,list.html" gives hrefs "/2/list.html" then
                        // "/2/7/index.html".
                        dir.Append("/");
                        dir.Append(ccIdAndName[0].ToString());
                        stringLink.Append(string.Format("<a href=\"{0}\" target='_blank'>{1}</a>{2}", dir.ToString() + "/" + ccIdAndName[2], ccIdAndName[1], nextStr));
                    }
                }
            }
            return stringLink.ToString();

        }
        /// <summary>
        /// è·å–é¢‘é“ç›®å½•
        /// </summary>
        /// <param name="cid">é¢‘é“ID</param>
        public static string GetDir(int cid)
        {
            // PathType "1" yields the full channel path from the DAL, "0" yields the first-level
            // path from SimPath, and any other value yields an empty string.
            string returnstring = string.Empty;
            //åˆ›å»ºç›®å½•æ ·å¼
            if (MelnoLia.Config.Basic.GetBuildInfo.PathType == "1")
            {
                returnstring = GetCustomClassPath(cid);
            }
            //åˆ›å»ºç›®å½•æ ·å¼
            if (MelnoLia.Config.Basic.GetBuildInfo.PathType == "0")
            {
                returnstring = SimPath(cid);
            }

            return returnstring;
        }

        /// <summary>
        /// æ ¹æ®è·¯å¾„å’Œæ–‡ä»¶åè·å–htmlçš„å®Œæ•´ä¿å­˜è·¯å¾„
        /// </summary>
        /// <param name="path">è·¯å¾„</param>
        /// <param name="htmlfile">æ–‡ä»¶å</param>
        /// <returns></returns>
        public static string GetHtmlPath(string path, string htmlfile, int type)
        {
            StringBuilder htmlpath = new StringBuilder();
            // Example with path "/news/sport" and file "a.html": PathType "0" with type 1 gives
            // "/news/news_sport_a.html", with type 0 it gives "/news/a.html", and PathType "1"
            // gives "/news/sport/a.html".
            if (!string.IsNullOrEmpty(path) && !string.IsNullOrEmpty(htmlfile))
            {
                //åˆ›å»ºç›®å½•æ ·å¼
                if (MelnoLia.Config.Basic.GetBuildInfo.PathType == "1")
                {
                    htmlpath.Append(string.Format("{0}/{1}", path, htmlfile));
                }
                //åˆ›å»ºç›®å½•æ ·å¼
                if (MelnoLia.Config.Basic.GetBuildInfo.PathType == "0")
                {
                    string cPath;
                    if (type == 1)
                    {
                        //è·å–å†…å®¹é¡µæ–‡ä»¶å½•å…¥
                        GetHtmlFileName(ref htmlpath, path, htmlfile);
                        string strpath = "/";
                        // path must begin with '/' so that p[1] exists after the split. A path
                        // such as "news" has no second part and makes the index throw.
                        string[] p = path.Split('/');
                        if (p != null && p.Length > 0)
                        {
                            if (!string.IsNullOrEmpty(p[1]))
                            {
                                strpath = "/" + p[1] + "/";
                            }
                        }
                        // The first directory is placed in front of the flattened name, so files
                        // built from paths under the same first segment share one directory.
                        htmlpath.Insert(0, strpath);
                    }
                    else if (type == 0)
                    {
                        // Type 0 keeps only the first segment of the path. A type other than 0 or
                        // 1 appends nothing, and the result is an empty string.
                        cPath = SimPathString(path);
                        htmlpath.Append(string.Format("{0}/{1}", cPath, htmlfile));
                    }
                }
            }
            else
            {
                // A missing path or file name falls back to the root "/".
                htmlpath.Append("/");
            }
            // Collapses the doubled slashes that joining produces. For example, path "/" with file
            // "a.html" under PathType "1" gives "//a.html", which becomes "/a.html".
            return htmlpath.Replace("//", "/").ToString();
        }

        /// <summary>
        /// æ ¹æ®æ–‡ä»¶è·¯å¾„å’Œæ–‡ä»¶åæ‹¼æ¥æ–°çš„æ–‡ä»¶å
        /// </summary>
        /// <param name="htmlpath"></param>
        /// <param name="path"></param>
        /// <param name="htmlfile"></param>
        public static void GetHtmlFileName(ref System.Text.StringBuilder htmlpath, string path, string htmlfile)
        {
            //åˆ›å»ºç›®å½•æ ·å¼
            if (MelnoLia.Config.Basic.GetBuildInfo.PathType == "0")
            {
                // The Replace covers the whole builder, including any text the caller already put
                // in it; GetHtmlPath passes it empty. Example: path "/a/b" and file "x.html"
                // append "a_b_x.html", while "/" or any one-character path appends just the file
                // name.
                if (path.Length > 1)
                {
                    htmlpath.Append(path.TrimStart('/'));
                    htmlpath.Replace("/", "_");
                    //appendå°†åˆ†éš”ç¬¦åŠ ä¸Š
                    htmlpath.Append("_");
                }
                htmlpath.Append(htmlfile);
            }
            //åˆ›å»ºç›®å½•æ ·å¼
            if (MelnoLia.Config.Basic.GetBuildInfo.PathType == "1")
            {
                htmlpath.Append(htmlfile);
            }
        }

        /// <summary>
        /// è·å–é¢‘é“è·¯å¾„
        /// </summary>
        /// <param name="cc_id"></param>
        public static string GetCustomClassPath(int cc_id)
        {
            // Static, so it builds a fresh DAL object on each call instead of using the dal field.
            return new MelnoLia.DAL.dorbefen_CustomClass().GetCustomClassPath(cc_id);
        }

        /// <summary>
        /// ç®€å†™è§„åˆ™è·å–æŒ‡å®šé¢‘é“é‡‡é›†è·¯å¾„
        /// </summary>
        /// <param name="cid"></param>
        public static string SimPath(int cid)
        {
            // Shortens the DAL's full channel path to its first segment through SimPathString.
            System.Text.StringBuilder path = new StringBuilder(new MelnoLia.DAL.dorbefen_CustomClass().GetCustomClassPath(cid));
            return SimPathString(path.ToString());
        }

        /// <summary>
        /// æŒ‡å®šé¢‘é“è·¯å¾„  è¿”å›ä¸€çº§é¢‘é“çš„è·¯å¾„æˆ–æ ¹
        /// </summary>
        /// <param name="_path"></param>
        public static string SimPathString(string _path)
        {
            StringBuilder path = new StringBuilder(_path);
            // Example: "/news/sport" gives "/news", and both "/" and empty input give "/".
            // Non-empty input must start with '/', because p[1] is read after the split.
            if (path != null && path.ToString() != "")
            {
                string[] p = path.ToString().Split('/');
                if (p != null && p.Length > 0)
                {
                    path = new StringBuilder();
                    path.Append("/").Append(p[1]);
                }
            }
            else
            {
                path.Append("/");
            }
            return path.ToString();
        }

        /// <summary>
        /// åˆ¤æ–­æ˜¯å¦åŒ…å«å­çº§é¢‘é“
        /// </summary>
        /// <param name="cc_id">é¢‘é“ID</param>
        public bool GetCustomInExist(int cc_id)
        {
            return dal.GetCustomInExist(cc_id);
        }

        /// <summary>
        /// æ ¹æ®cidè·å–é¢‘é“åç§°
        /// </summary>
        /// <param name="cc_id"></param>
        public string GetCnameBycid(int cc_id)
        {
            return dal.GetCnameBycid(cc_id);
        }

        /// <summary>
        ///  æœ€å¤§ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

        /// <summary>
        /// æ˜¯å¦å­˜åœ¨è¯¥è®°å½•
        /// </summary>
        /// <param name="cc_ID"></param>
        /// <returns></returns>
        public bool Exists(int cc_ID)
        {
            return dal.Exists(cc_ID);
        }

        /// <summary>
        /// å¢åŠ ä¸€æ¡æ•°æ®
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Add(MelnoLia.Model.dorbefen_CustomClass model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// æ›´æ–°ä¸€æ¡æ•°æ®
        /// </summary>
        /// <param name="model"></param>
        public void Update(MelnoLia.Model.dorbefen_CustomClass model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// åˆ é™¤ä¸€æ¡æ•°æ®
        /// </summary>
        /// <param name="cc_ID"></param>
        public void Delete(int cc_ID)
        {
            dal.Delete(cc_ID);
        }

        /// <summary>
        /// æ ¹æ®cc_IDå¾—åˆ°ä¸€ä¸ªå¯¹è±¡å®ä½“
        /// </summary>
        /// <param name="cc_ID"></param>
        /// <returns></returns>
        public MelnoLia.Model.dorbefen_CustomClass GetModel(int cc_ID)
        {
            return dal.GetModel(cc_ID);
        }

        /// <summary>
        /// æ ¹æ®cc_Idå¾—åˆ°ä¸€ä¸ªå¯¹è±¡å®ä½“ï¼Œå¹¶æ”¾å…¥ç¼“å­˜
        /// </summary>
        /// <param name="cc_ID"></param>
        /// <returns></returns>
        public MelnoLia.Model.dorbefen_CustomClass GetModelByCache(int cc_ID)
        {
            //é¦–å…ˆè¯»å–ç¼“å­˜å˜é‡
            string CacheKey = "dorbefen_CustomClassModel-" + cc_ID;
            // One entry per channel ID, for example "dorbefen_CustomClassModel-12". A hit skips
            // the DAL.
            object objModel = DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    //å¦‚æœç¼“å­˜ä¸ºç©ºåˆ™è¯»å–æ•°æ®
                    objModel = dal.GetModel(cc_ID);
                    //å¦‚æœæ•°æ®ä¸ä¸ºç©ºåˆ™å†™å…¥ç¼“å­˜
                    if (objModel != null)
                    {

                        // A loaded model is cached until ModelCache minutes from now, and a null
                        // result is not cached. Because exceptions are swallowed, a failed load
                        // returns null.
                        int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
                        DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (MelnoLia.Model.dorbefen_CustomClass)objModel;
        }

        /// <summary>
        /// è·å–æ•°æ®åˆ—è¡¨
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// è·å–å¯¹è±¡å®ä½“åˆ—è¡¨
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public List<MelnoLia.Model.dorbefen_CustomClass> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);

            List<MelnoLia.Model.dorbefen_CustomClass> List = new List<MelnoLia.Model.dorbefen_CustomClass>();
            // Only the first table is read, and each row becomes one model.
            int rowsCount = ds.Tables[0].Rows.Count;
            if (rowsCount > 0)
            {
                MelnoLia.Model.dorbefen_CustomClass model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new MelnoLia.Model.dorbefen_CustomClass();
                    // Numeric and date columns are parsed only when non-empty, and empty ones keep
                    // the model's defaults. Text columns are copied through ToString, so a DBNull
                    // cell becomes an empty string.
                    if (ds.Tables[0].Rows[n]["cc_ID"].ToString() != "")
                    {
                        model.cc_ID = int.Parse(ds.Tables[0].Rows[n]["cc_ID"].ToString());
                    }
                    model.cc_Name = ds.Tables[0].Rows[n]["cc_Name"].ToString();
                    if (ds.Tables[0].Rows[n]["cc_P_id"].ToString() != "")
                    {
                        model.cc_P_id = int.Parse(ds.Tables[0].Rows[n]["cc_P_id"].ToString());
                    }
                    model.cc_Dirname = ds.Tables[0].Rows[n]["cc_Dirname"].ToString();
                    model.cc_HtmlFile = ds.Tables[0].Rows[n]["cc_HtmlFile"].ToString();
                    model.cc_Link = ds.Tables[0].Rows[n]["cc_Link"].ToString();
                    if (ds.Tables[0].Rows[n]["cc_Tax"].ToString() != "")
                    {
                        model.cc_Tax = int.Parse(ds.Tables[0].Rows[n]["cc_Tax"].ToString());
                    }
                    model.cc_Display = ds.Tables[0].Rows[n]["cc_Display"].ToString();
                    model.cc_ConTable = ds.Tables[0].Rows[n]["cc_ConTable"].ToString();
                    model.cc_Template = ds.Tables[0].Rows[n]["cc_Template"].ToString();
                    model.cc_Contemplate = ds.Tables[0].Rows[n]["cc_Contemplate"].ToString();
                    if (ds.Tables[0].Rows[n]["cc_Type"].ToString() != "")
                    {
                        model.cc_Type = int.Parse(ds.Tables[0].Rows[n]["cc_Type"].ToString());
                    }
                    model.cc_Domain = ds.Tables[0].Rows[n]["cc_Domain"].ToString();
                    model.cc_Title = ds.Tables[0].Rows[n]["cc_Title"].ToString();
                    model.cc_KeyWords = ds.Tables[0].Rows[n]["cc_KeyWords"].ToString();
                    model.cc_Description = ds.Tables[0].Rows[n]["cc_Description"].ToString();
                    model.cc_Con = ds.Tables[0].Rows[n]["cc_Con"].ToString();
                    model.cc_Pic = ds.Tables[0].Rows[n]["cc_Pic"].ToString();
                    if (ds.Tables[0].Rows[n]["cc_AddTime"].ToString() != "")
                    {
                        model.cc_AddTime = DateTime.Parse(ds.Tables[0].Rows[n]["cc_AddTime"].ToString());
                    }

                    List.Add(model);
                }
            }
            return List;
        }

        /// <summary>
        /// è·å–æ‰€æœ‰æ•°æ®åˆ—è¡¨
        /// </summary>
        public DataSet GetAllList()
		{
			return GetList("");
		}
	}
}
