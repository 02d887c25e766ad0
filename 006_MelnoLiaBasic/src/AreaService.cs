/*
 * Resolves locations against the Area table, in two ways. The first asks an IP lookup service
 * (Baidu or Taobao) for a city name and matches that name to an Area row. The second reads the
 * Area table directly, where each row carries three level codes (AreanameOneId, AreanameTwoId,
 * AreanameThreeId): TwoId and ThreeId both 0 marks a top-level row, ThreeId 0 alone marks a
 * second-level row, and all three set marks a third-level row. All methods are static, and the
 * only shared state is the area list cached under "CacheAreaList". Most lookups report "not found"
 * as 0 or an empty string, and the id-returning IP wrappers log exceptions and fall back to 0.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using MelnoLia.Basic.BLL;
using MelnoLia.Utility;

namespace MelnoLia.Basic
{
    /// <summary>
    /// 地区服务
    /// </summary>
    public class AreaService
    {
        #region 通过百度API获取当前的城市 市级

        /// <summary>
        /// 通过百度API获取当前的城市 市级
        /// </summary>
        public static string GetJsonByBaiDuAPI()
        {
            // Stays empty unless the service reports success.
            string cityname = string.Empty;
            string url = "http://apis.baidu.com/apistore/iplookupservice/iplookup";
            // xytools.GetIp is appended as-is as the only query parameter.
            string param = "ip=" + xytools.GetIp;   

            // No try/catch here, so network, HTTP and parsing errors reach the caller;
            // GetCurrentAreaIdByBaiDuAPI catches them.
            string parm = request(url, param);

            // The body must be a JSON object with errMsg and retData keys; a missing key makes the
            // JObject indexer return null, and the ToString call then throws.
            JObject obj = (JObject)JsonConvert.DeserializeObject(parm);
            string errMsg = obj["errMsg"].ToString();
            // retData is turned back into text so that it can be parsed as its own object below,
            // e.g. {"city":"X"} yields "X".
            string retData = obj["retData"].ToString();
            if (errMsg == "success")
            {
                obj = (JObject)JsonConvert.DeserializeObject(retData);
                cityname = obj["city"].ToString ();
            }
            return cityname;
        }

        /// <summary>
        /// Sends a GET to url?param and returns the whole body. Each line read gets "\r\n"
        /// appended, so the text always ends with a line break; JSON parsing ignores that trailing
        /// whitespace.
        /// </summary>
        public static string request(string url, string param)
        {
            string strURL = url + '?' + param;
            System.Net.HttpWebRequest request;
            request = (System.Net.HttpWebRequest)WebRequest.Create(strURL);
            request.Method = "GET";
            // The lookup service reads its key from the apikey request header.
            request.Headers.Add("apikey", "YOUR_API_KEY"); //您自己的API KEY
            System.Net.HttpWebResponse response;
            // GetResponse throws a WebException for error status codes and network failures; no
            // timeout is set, so the HttpWebRequest default applies.
            response = (System.Net.HttpWebResponse)request.GetResponse(); 
            // Disposing the response also closes its stream, even when reading fails.
            using (response)
            {
            System.IO.Stream s;
            s = response.GetResponseStream();
            string StrDate = "";
            string strValue = "";
            using (StreamReader Reader = new StreamReader(s, Encoding.UTF8))
            {
            // ReadLine strips the original line endings, and the loop replaces them with "\r\n".
            while ((StrDate = Reader.ReadLine()) != null)
            {
                strValue += StrDate + "\r\n";
            }
            }
            return strValue;
            }
        }

        /// <summary>
        /// 通过百度API获取当前的城市当前地区ID 市级
        /// </summary>
        public static int GetCurrentAreaIdByBaiDuAPI(ref string cityname)
        {
            // cityname receives the raw lookup result, which may be empty, and the return value is
            // the matching Area Id or 0.
            string json = string.Empty;
            int aid = 0;
            // Any exception from the HTTP call, the parse or the query is logged and swallowed,
            // leaving aid at 0; if the lookup itself throws, cityname keeps the caller's value.
            try { 
                 json = GetJsonByBaiDuAPI();
                 cityname = json;
            // The matching is a substring match; see GetAreaIdByCityName.
            aid = GetAreaIdByCityName(json);
            }catch(Exception ex){ 
              EasyLog.WriteLog (ex);
            }finally { 

            }
            return aid;
        }

        #endregion

        #region 通过淘宝API获取当前的城市 市级

        /// <summary>
        /// 返回城市名称
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static string ReturnCity(string ip)
        {
            // The service answers {"code":...,"data":{...}}; a code of 0 means the data object
            // holds the city.
            string city = string.Empty;
            string url = string.Format("http://ip.taobao.com/service/getIpInfo.php?ip={0}",ip);
            // A null or empty page skips parsing, and "" is returned.
            string jsonStr = Utility.Web.Post.GetPage(url, "utf-8", string.Empty); 
            if (!string.IsNullOrEmpty(jsonStr))
            {
                JObject obj = (JObject)JsonConvert.DeserializeObject(jsonStr);
                // Comparing the code's text with "0" works whether the JSON carries 0 as a number
                // or as a string.
                string errMsg = obj["code"].ToString();
                string retData = obj["data"].ToString();
                if (errMsg == "0")
                {
                    obj = (JObject)JsonConvert.DeserializeObject(retData);
                    city = obj["city"].ToString();
                }
            }
            return city;
        }

        /// <summary>
        /// 通过淘宝API获取当前的城市 市级
        /// </summary>
        public static string GetCurrentCityNameByTaoAPI()
        {
            //本机测试的外网IP 
            string city = ReturnCity("203.0.113.10");
            // The address is fixed, so every caller gets the same city whoever makes the request.
            return city;
        }

        /// <summary>
        /// 通过淘宝API获取当前的城市Id 市级
        /// </summary>
        public static int GetCurrentAreaIdByTaoBaoAPI(ref string cityname)
        {
            // Same pattern as the Baidu variant: the name goes to cityname, the Id comes from
            // GetAreaIdByCityName, and exceptions are logged with 0 returned.
            string json = string.Empty;
            int aid = 0;
            try
            {
                json = GetCurrentCityNameByTaoAPI();
                cityname = json;
                aid = GetAreaIdByCityName(json);
            }
            catch (Exception ex)
            {
                EasyLog.WriteLog( ex);
            }
            finally
            {

            }
            return aid;
        }
        #endregion

        #region 根据地区ID获取城市名称
        /// <summary>
        /// 根据地区ID获取城市名称
        /// </summary>
        public static string GetCityNameById(int aid)
        {

            // aid is an int, so the formatted SQL holds only a numeric literal; the result is that
            // row's Areaname, or "" when no row exists.
            string sql = string.Format(" select   top 1 [Areaname]  from Area where Id={0} ", aid);
            string cityname = string.Empty;
            DataSet xyDs = DbHelperSQL.Query(sql);
            // Rows are checked before indexing. Tables[0] assumes that a non-null DataSet holds at
            // least one table.
            if (xyDs != null && xyDs.Tables[0].Rows.Count > 0)
            {
                cityname = SafeConvert.ToString(xyDs.Tables[0].Rows[0][0]);
            }

            return cityname;
        }

        #endregion

        #region 根据城市名称获取地区ID
        /// <summary>
        /// 根据城市名称获取地区ID
        /// </summary>
        public static int GetAreaIdByCityName(string cname)
        {

            // Quotes are doubled so a name containing one stays inside the literal, and null is
            // treated as "". LIKE '%name%' matches substrings, so "珠海" also finds "珠海市". With
            // several matches, top 1 without ORDER BY picks an unspecified row, and an empty name
            // gives '%%', which matches any row with a non-null name.
            string sql = string.Format(" select   top 1 Id  from Area where [Areaname] like '%{0}%' ", (cname ?? string.Empty).Replace("'", "''"));
            int aid = 0;
            DataSet xyDs = DbHelperSQL.Query(sql);
            if (xyDs != null && xyDs.Tables[0].Rows.Count > 0)
            {
                aid = SafeConvert.ToInt(xyDs.Tables[0].Rows[0][0]);
            }

            return aid;
        }

        #endregion

        #region 根据地区取的最上一级ParentID
        /// <summary>
        /// 根据地区取的最上一级ParentID
        /// </summary>
        public static int GetTopIdByAreaId(int areaId)
        {
            // The {0} is filled with the inner select below, forming a subquery. It reads the
            // area's AreanameOneId and then finds the row with the same OneId and TwoId = ThreeId
            // = 0. Example: an area coded (44,4,2) returns the Id of row (44,0,0).
            string sql = "select Id from Area where AreanameOneId=({0}) and (AreanameTwoId=0 and [AreanameThreeId]=0)";

            string sel = string.Format(" select   top 1 AreanameOneId  from Area where Id={0} ", SafeConvert.ToInt(areaId));


            int aid = 0;
            // For an unknown areaId the subquery yields NULL, "= NULL" matches nothing, and 0 is
            // returned.
            DataSet xyDs = DbHelperSQL.Query(string.Format(sql, sel));
            if (xyDs != null && xyDs.Tables[0].Rows.Count > 0)
            {
                aid = SafeConvert.ToInt(xyDs.Tables[0].Rows[0][0]);
            }


            return aid;
        }

        #endregion

        #region 根据区域ID 获取 省市区ID
        /// <summary>
        /// 根据区域ID 获取 省市区ID
        /// </summary>
        public static void GetOTTByAreaId(int areaId, ref int oneid, ref int twoid, ref int threeid)
        {
            // Copies the row's three level codes into the ref arguments. When no row matches or
            // the query throws, they keep the caller's values, so callers should initialise them.
            string sql = string.Empty;
            try
            {
                sql = string.Format("select top 1 AreanameOneId,AreanameTwoId,AreanameThreeId,Id from Area where Id={0} ", SafeConvert.ToInt(areaId));

                DataSet xyDs = DbHelperSQL.Query(sql);
                if (xyDs != null && xyDs.Tables[0].Rows.Count > 0)
                {
                    oneid = SafeConvert.ToInt(xyDs.Tables[0].Rows[0][0]);
                    twoid = SafeConvert.ToInt(xyDs.Tables[0].Rows[0][1]);
                    threeid = SafeConvert.ToInt(xyDs.Tables[0].Rows[0][2]);

                }
            }
            catch
            {

            }
            finally
            {

            }
        }

        #endregion

        #region 根据区域ID获取全路径
        /// <summary>
        /// 根据区域ID获取全路径  广东-珠海-平沙  
        /// </summary>
        public static string GetFullCity(int aid)
        {
            // Builds "top-middle-bottom" names. It loads all rows sharing the area's OneId once,
            // then filters them in memory with DataTable.Select. Example: codes (44,4,2) join the
            // names of (44,0,0), (44,4,0) and (44,4,2) with "-", and a top-level area yields only
            // its own name.
            string cityname = string.Empty;
            if (aid != 0)
            {
                // Any exception, such as a missing model or an empty Select result indexed at [0],
                // is swallowed, and the result stays "".
                try
                {
                    MelnoLia.Data.Model.Area area = new BLL.Area().GetModel(aid);
                    string fcityname = area.Areaname;

                    DataSet ds = new BLL.Area().GetList(string.Format(" AreanameOneId={0}", area.AreanameOneId));


                    // DataTable.Select filter syntax, applied to the rows already loaded, without
                    // another query.
                    DataRow[] dr = ds.Tables[0].Select(string.Format(" AreanameOneId={0} and AreanameTwoId=0 and AreanameThreeId=0 ", area.AreanameOneId));

                    fcityname = SafeConvert.ToString(dr[0]["Areaname"]);

                    //如果区

                    if (SafeConvert.ToInt(area.AreanameTwoId) != 0)
                    {
                        //城市DR  
                        DataRow[] cdr = ds.Tables[0].Select(string.Format(" AreanameOneId={0} and AreanameTwoId={1} and AreanameThreeId=0 ", area.AreanameOneId,
                            area.AreanameTwoId));

                        // Appended only when TwoId is nonzero; if no (One,Two,0) row exists,
                        // cdr[0] throws and the whole result becomes "".
                        fcityname = fcityname + "-" + SafeConvert.ToString(cdr[0]["Areaname"]);
                    }

                    if (SafeConvert.ToInt(area.AreanameThreeId) != 0)
                    {
                        //区域DR
                        DataRow[] qdr = ds.Tables[0].Select(string.Format(" AreanameOneId={0} and AreanameTwoId={1} and AreanameThreeId={2} ", area.AreanameOneId,
                            area.AreanameTwoId, area.AreanameThreeId));
                        // The third-level name is appended last, so the order is always top to
                        // bottom.
                        fcityname = fcityname + "-" + SafeConvert.ToString(qdr[0]["Areaname"]);

                    }


                    cityname = fcityname;
                }
                catch
                {

                }
                finally
                {

                }
            }
            else
            {
                // An id of 0 means nothing was chosen; no query is made.
                cityname = "未设置";
            }
            return cityname;
        }

        #endregion

        #region 根据区域ID获取城市(区级)
        /// <summary>
        /// 根据区域ID获取城市(区级)
        /// </summary>
        public static string GetCityByAreaId(int aid)
        {
            // Returns the second-level name of the area. It falls back to the top-level name when
            // that name is empty or contains "市辖区" as tested by xyStringClass.StringIsExistIN.
            // Example: (44,4,2) gives the name of (44,4,0). An id of 0 gives "中国", and exceptions
            // leave "".
            string cityname = string.Empty;

            //如果选择的区域
            if (aid != 0)
            {
                try
                {
                    MelnoLia.Data.Model.Area area = new BLL.Area().GetModel(aid);
                    string fcityname = area.Areaname;

                    DataSet ds = new BLL.Area().GetList(string.Format(" AreanameOneId={0}", area.AreanameOneId));


                    // For a top-level area TwoId is 0, so this filter selects the top row itself
                    // and the area's own name is returned.
                    DataRow[] dr = ds.Tables[0].Select(string.Format(" AreanameOneId={0} and AreanameTwoId={1} and AreanameThreeId=0 ", area.AreanameOneId, area.AreanameTwoId));

                    fcityname = SafeConvert.ToString(dr[0]["Areaname"]);

                    //根据地区的名称 取得城市或区域的名称
                    if (fcityname != string.Empty && !xyStringClass.StringIsExistIN(fcityname, "市辖区"))//市辖区被过滤
                    {
                        //如果区名
                        cityname = fcityname;
                    }
                    else
                    {
                        //取市名
                        DataRow[] drName = ds.Tables[0].Select(string.Format(" AreanameOneId={0} and AreanameTwoId=0 and AreanameThreeId=0 ", area.AreanameOneId));

                        // Throws, and so leaves "", if no top-level row shares the OneId.
                        string cname = SafeConvert.ToString(drName[0]["Areaname"]);

                        //else 市名
                        cityname = cname;

                    }
                }
                catch
                {

                }
                finally
                {

                }
            }
            else
            {
                //默认为中国
                cityname = "中国";
            }
            return cityname;
        }

        #endregion

        #region 通过OTT 编号获取城市ID
        /// <summary>
        /// 通过OTT 编号获取区域ID
        /// </summary>
        public static int GetIdByOTTID(string oneid, string twoid, string threeid)
        {
            int aid = 0;
            try
            {
                // Each code is converted to int before formatting, so the SQL holds only numbers.
                // An exact triple such as ("44","4","0") finds the second-level row; no match or
                // an error gives 0.
                string sql = string.Format("select top 1 Id from Area where AreanameOneId={0} and AreanameTwoId={1} and AreanameThreeId={2} ",
                      SafeConvert.ToInt(oneid), SafeConvert.ToInt(twoid), SafeConvert.ToInt(threeid));

                DataSet Ds = DbHelperSQL.Query(sql);
                if (Ds != null && Ds.Tables[0].Rows.Count > 0)
                {
                    aid = SafeConvert.ToInt(Ds.Tables[0].Rows[0][0]);
                }
            }
            catch
            {

            }
            finally
            {

            }

            return aid;
        }

        #endregion

        #region  缓存dt
        /// <summary>
        /// 缓存地区表
        /// </summary>
        public static DataTable CacheAreaList()
        {
                //缓存键
                 string xyCacheKey ="CacheAreaList";
               
                // A fixed key, so every caller shares one cached table of (text = Areaname, value
                // = AreanameOneId) pairs.
                xyCache cache = new xyCache(xyCacheKey);
                DataTable xyDT = (DataTable)cache.GetCache();
                string templategroup = Config.SiteInfo.GetSiteInfo().TemplateGroup;
                // The table is loaded only when the cache is empty and TemplateGroup is set;
                // otherwise an empty cache returns null, which callers must handle.
                if (xyDT == null && !string.IsNullOrEmpty(templategroup))
                {
                    // value is AreanameOneId, not Id, so all rows of one top-level group share the
                    // same value.
                    DataSet xyDs = DbHelperSQL.Query(" select Areaname as text,AreanameOneId as value from Area");
                    xyDT = xyDs.Tables[0];

                    cache.ExpireTime = 20;
                    cache.SetCache(xyDT);

                  
                }

                return xyDT;
         
        }

        #endregion


            #region 根据地区ID获取兄弟地区列表（行政区级别）
        /// <summary>
        /// 根据地区ID获取兄弟地区列表（行政区级别）
        /// </summary>
        public static DataTable GetAreaList(int aid)
        {
            // With no matches an empty, column-less table is returned, never null.
            DataTable xyDT = new DataTable();
            string sup

                = string.Format(" select   AreanameOneId from Area where Id={0}", aid);

            // {0} becomes the subquery text, giving "AreanameOneId in (select AreanameOneId from
            // Area where Id=aid)". This returns every third-level row under the area's top-level
            // code. Example: (44,4,2) yields all (44,*,nonzero) rows across all second-level
            // groups.
            string sql = string.Format("select Id,Areaname, AreanameOneId, AreanameTwoId, AreanameThreeId from Area where AreanameOneId in ({0}) and  AreanameThreeId <>0 ",
              sup);

            DataSet xyDs = DbHelperSQL.Query(sql);
            if (xyDs != null && xyDs.Tables[0].Rows.Count > 0)
            {
                xyDT = xyDs.Tables[0];
            }

            return xyDT;
        }

        #endregion


        #region 根据地区ID获取兄弟地区列表（城市级别）
        /// <summary>
        /// 根据地区ID获取兄弟地区列表（城市级别）
        /// </summary>
        public static DataTable GetAreaList2(int aid)
        {
            DataTable xyDT = new DataTable();

        

            StringBuilder xySb = new StringBuilder();
            // A self-join: A2 is the given area and A1 holds the candidate rows.
            xySb.Append("select A1.Id,A1.Areaname, A1.AreanameOneId, A1.AreanameTwoId, A1.AreanameThreeId from Area as A1,Area AS A2 ");
            // First branch: third-level rows sharing A2's One and Two codes. (44,4,2) or (44,4,0)
            // both yield all (44,4,nonzero) rows.
            xySb.AppendFormat("where(A1.AreanameOneId = A2.AreanameOneId and A1.[AreanameTwoId] = A2.[AreanameTwoId]  and A1.AreanameThreeId<>0 and A2.Id = {0})", aid);
            // Second branch: when A2 is top-level (Two = 0), it yields every third-level row under
            // its One code, e.g. (44,0,0) yields all (44,*,nonzero).
            xySb.AppendFormat("or(A1.AreanameOneId = A2.AreanameOneId  and A2.AreanameTwoId = 0  and  A1.AreanameThreeId<>0 and  A2.Id = {0})", aid);



            DataSet xyDs = DbHelperSQL.Query(xySb.ToString());
            if (xyDs != null && xyDs.Tables[0].Rows.Count > 0)
            {
                xyDT = xyDs.Tables[0];
            }

            return xyDT;
    
        }

        #endregion

    }
}
