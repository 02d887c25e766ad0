/*
 * Location helpers over dorbefen_CityData, whose rows are told apart by which of province, city or
 * district is non-empty and are linked upward through parent. Most lookups filter an in-memory
 * copy of the whole table, cached under "CityDataList" by CacheCityAllList, using
 * DataTable.Select; a few query the database directly. Here ids are row ids, unlike the three-code
 * scheme of the Area table. It also repeats the Baidu and Taobao IP lookups, turning a city name
 * into an id by exact match on the city column.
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
using MelnoLia.Data.Model;
using MelnoLia.Utility;

namespace MelnoLia.Basic
{
    /// <summary>
    ///城市数据
    /// </summary>
    public class CityDataService
    {

        #region 根据区域ID获取城市(区)信息
        /// <summary>
        /// 根据区域ID获取城市(区)信息
        /// </summary>
        public static string GetCityByAreaId(int aid)
        {
           string cityname = string.Empty;
           System.Data.DataSet ds = new System.Data.DataSet();
           // First decides, from the cache, whether aid is a city row; no try/catch, so a null
           // cache throws to the caller.
           DataRow[] dr = CacheCityAllList().Select(string.Format(" id={0} and city<>'' ", aid));
          

            if (dr != null&&dr.Length>0)
            {
                StringBuilder cityTwoSql = new StringBuilder();
                // City branch: the area itself and its children, restricted to rows with the
                // area's city or an empty city. The first non-empty city found is the area's own
                // name.
                cityTwoSql.AppendFormat(" select * from dorbefen_CityData  where ([parent]={0} or id={0}) ", aid);
                cityTwoSql.AppendFormat("  and (city=(select city from dorbefen_citydata where id={0})or city='') ", aid);
                ds = DbHelperSQL.Query(cityTwoSql.ToString());

                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataTable xyDT = ds.Tables[0];
                    DataRow[] list = xyDT.Select(" city<>'' ");

                    if (list != null && list.Length > 0)
                    {
                        cityname = SafeConvert.ToString(list[0]["city"]);
                    }
                }
            }
            else {

                StringBuilder qyoneSql = new StringBuilder();
                qyoneSql.Append("select* from dorbefen_CityData C where");
                // Other branch: siblings that share the area's parent, plus the parent itself.
                qyoneSql.AppendFormat("([parent] = (select top 1[parent] from dorbefen_CityData where id = {0}  )"
                    , aid);
                qyoneSql.AppendFormat("or[id] = (select top 1[parent] from dorbefen_CityData where id = {0} )", aid);
                qyoneSql.Append(")");
                // Restricted to the parent's city or an empty city, so the first non-empty city is
                // the parent's name. Example: district 301 under city row 30 "X" returns "X".
                qyoneSql.AppendFormat("  and (city=(select city from dorbefen_citydata where id=(select top 1 [parent] from dorbefen_CityData where id={0}))or city='') ", aid);

                ds = DbHelperSQL.Query(qyoneSql.ToString());
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataTable xyDT = ds.Tables[0];
                    DataRow[] list = xyDT.Select(" city<>'' ");

                    if (list != null && list.Length > 0)
                    {
                        cityname = SafeConvert.ToString(list[0]["city"]);
                    }
                }

            }
      
            // "" when neither branch found a row with a city.
            return cityname;
        }

          /// <summary>
        /// 根据区域ID获取兄弟地区列表（城市级别）
        /// </summary>
        public static DataTable GetList(int aid)
        {
             // Both queries are built up front, and the same city test as GetCityByAreaId picks
             // one. The result is the raw rows: a city plus its children, or a district's parent
             // plus its siblings, or an empty table.
             StringBuilder cityTwoSql = new StringBuilder();
             cityTwoSql.AppendFormat(" select * from dorbefen_CityData  where ([parent]={0} or id={0}) ", aid);
             cityTwoSql.AppendFormat("  and (city=(select city from dorbefen_citydata where id={0})or city='') ", aid);
           


            StringBuilder qyoneSql = new StringBuilder();
            qyoneSql.Append("select* from dorbefen_CityData C where");
            qyoneSql.AppendFormat("([parent] = (select top 1[parent] from dorbefen_CityData where id = {0}  )"
                ,aid);
            qyoneSql.AppendFormat("or[id] = (select top 1[parent] from dorbefen_CityData where id = {0} )", aid);
            qyoneSql.Append(")");
            qyoneSql.AppendFormat("  and (city=(select city from dorbefen_citydata where id=(select top 1 [parent] from dorbefen_CityData where id={0}))or city='') ", aid );
        


   
            
           
            DataSet ds = new DataSet();
            DataRow[] dr = CacheCityAllList().Select(string.Format(" id={0} and city<>'' ", aid));
            if (dr != null && dr.Length>0)
            {

                ds = DbHelperSQL.Query(cityTwoSql.ToString());
            }
            else {

                ds = DbHelperSQL.Query(qyoneSql.ToString());
     
            }


            DataTable xyDT = new DataTable();
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                xyDT = ds.Tables[0];
            }

            return xyDT;
        }

        #endregion

        #region 根据地区ID获取全路径
        /// <summary>
        /// 根据地区ID获取全路径  广东-珠海-平沙  
        /// </summary>
        public static string GetFullCity(int aid)
        {
            string cityname = string.Empty;
            if (aid != 0)
            {
                try {
                    // Only district rows qualify; for any other id dr[0] throws, the exception is
                    // caught, and "" is returned.
                    DataRow[] dr = CacheCityAllList().Select(string.Format(" id={0} and district<>''", aid));
                    string fcityname= SafeConvert.ToString(dr[0]["district"]);

                    //城市
                    if (SafeConvert.ToInt(dr[0]["parent"]) != 0  )
                    {
                        DataRow[] cr = CacheCityAllList().Select(string.Format(" id={0} and city<>''", SafeConvert.ToInt(dr[0]["parent"])));
                        // The order is district first, then city, then province, e.g. "平沙-珠海-广东",
                        // the reverse of AreaService.GetFullCity.
                        fcityname = fcityname + "-" + SafeConvert.ToString(cr[0]["city"]);
                    }


                    //省份
                    if (SafeConvert.ToInt(dr[0]["parent"]) != 0)
                    {
                        // Re-reads the parent (city) row to get its own parent id, the province.
                        DataRow[] pr = CacheCityAllList().Select(string.Format(" id={0} ", SafeConvert.ToInt(dr[0]["parent"])));
                        DataRow[] cr = CacheCityAllList().Select(string.Format(" id={0} and province<>''", SafeConvert.ToInt(pr[0]["parent"])));
                        fcityname = fcityname + "-" + SafeConvert.ToString(cr[0]["province"]);
                    }
               
                    cityname = fcityname;
                }catch
                {

                }finally{
                
                }
            }
            else
            {
                // An id of 0 means nothing was chosen; no lookup is made.
                cityname = "未设置";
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
                   // No query is needed because the arguments are row ids themselves: the most
                   // specific nonzero one wins, threeid, then twoid, then oneid. Example:
                   // ("10","30","0") gives 30.
                   aid= SafeConvert.ToInt(threeid);
                   if (aid == 0) {
                       aid = SafeConvert.ToInt(twoid);
                   }
                   if (aid == 0)
                   {
                       aid = SafeConvert.ToInt(oneid);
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

        #region 获取JSON 根据百度API
        #region 请求地址

        /// <summary>
        /// Same as AreaService.request but with an 800 ms timeout and every exception swallowed. A
        /// failure returns "", or whatever text was read before it.
        /// </summary>
        public static string request(string url, string param)
        {
            string strValue = "";
            try
            {
                string strURL = url + '?' + param;


                System.Net.HttpWebRequest request;

                request = (System.Net.HttpWebRequest)WebRequest.Create(strURL);

                request.Method = "GET";

                // Milliseconds; this covers connecting and waiting for the response, not reading
                // the stream, which ReadWriteTimeout governs.
                request.Timeout = 800;

                request.Headers.Add("apikey", "YOUR_API_KEY"); //您自己的API KEY

                System.Net.HttpWebResponse response;

                using (response = (System.Net.HttpWebResponse)request.GetResponse())
                {

                System.IO.Stream s;

                s = response.GetResponseStream();



                string StrDate = "";


                using (StreamReader Reader = new StreamReader(s, Encoding.UTF8))
                {
                while ((StrDate = Reader.ReadLine()) != null)
                {

                    strValue += StrDate + "\r\n";

                }
                }
                }
            }
            catch
            {

            }
            return strValue;
        }


        /// <summary>
        /// 通过百度API获取当前的城市 市级
        /// </summary>
        public static string GetJsonByBaiDuAPI()
        {

            string cityname = string.Empty;
            // An empty or malformed response makes parsing throw here; the exception is caught and
            // "" is returned.
            try { 
            string url = "http://apis.baidu.com/apistore/iplookupservice/iplookup";
            string param = "ip=" + xytools.GetIp;
                  
            string parm = request(url, param);

            JObject obj = (JObject)JsonConvert.DeserializeObject(parm);
            string errMsg = obj["errMsg"].ToString();
            string retData = obj["retData"].ToString();
            if (errMsg == "success")
            {
                obj = (JObject)JsonConvert.DeserializeObject(retData);
                cityname = obj["city"].ToString();
            }
            }
            catch
            {

            }
            return cityname;
        }
        #endregion

        /// <summary>
        /// 通过百度API获取当前的城市当前地区ID 市级
        /// </summary>
        public static int GetCurrentAreaIdByBaiDuAPI(ref string cityname)
        {
            string json = string.Empty;
            int aid = 0;
            try
            {
                json = GetJsonByBaiDuAPI();
                cityname = json;
                if (cityname == string.Empty)
                {
                    // The fallback name only changes what the caller displays; the id below is
                    // still looked up with the empty result.
                    cityname = "北京市";
                }
                // Exact match on city, so an empty name matches rows whose city is empty, such as
                // province or district rows, if any exist.
                aid = GetAreaIdByCityName(json);
            }
            catch (Exception ex)
            {
                EasyLog.WriteLog(ex);
            }
            finally
            {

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
            try
            {
                // Walks up from the area through the cache. A district sets threeid to itself,
                // twoid to its parent and oneid to the parent's parent, e.g. (3,30,301). A city
                // sets only twoid, a province only oneid, and unmatched outputs keep the caller's
                // values.
                DataRow[] on = CacheCityAllList().Select(string.Format(" id={0} and district<>'' ", areaId));
                if (on != null && on.Length > 0)
                {
                    threeid = SafeConvert.ToInt(on[0]["id"]);
                    DataRow[] ct = CacheCityAllList().Select(string.Format(" id={0} ", SafeConvert.ToInt(on[0]["parent"])));
                    if (ct != null && ct.Length > 0)
                    {
                        twoid = SafeConvert.ToInt(ct[0]["id"]);
                        oneid = SafeConvert.ToInt(ct[0]["parent"]);
                    }

                }

                // For a city row oneid is not filled from its parent; only twoid changes.
                DataRow[] tw = CacheCityAllList().Select(string.Format(" id={0} and city<>'' ", areaId));
                if (tw != null && tw.Length > 0)
                {
                    twoid = SafeConvert.ToInt(tw[0]["id"]);

                }
                DataRow[] th = CacheCityAllList().Select(string.Format(" id={0} and province<>'' ", areaId));
                if (th != null && th.Length > 0)
                {
                    oneid = SafeConvert.ToInt(th[0]["id"]);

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

         #region 通过淘宝API获取当前的城市 市级

        /// <summary>
        /// 返回城市名称
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static string ReturnCity(string ip)
        {
            string city = string.Empty;
            string url = string.Format("http://ip.taobao.com/service/getIpInfo.php?ip={0}", ip);
            string jsonStr = Utility.Web.Post.GetPage(url, "utf-8",string.Empty);
            // A null or empty page skips parsing, and "" is returned; otherwise a code of "0"
            // means data.city holds the name.
            if (!string.IsNullOrEmpty(jsonStr))
            {
                JObject obj = (JObject)JsonConvert.DeserializeObject(jsonStr);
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
            string city = ReturnCity("203.0.113.11");
            // The address is fixed, so the result does not depend on who makes the request.
            return city;
        }

        /// <summary>
        /// 通过淘宝API获取当前的城市Id 市级
        /// </summary>
        public static int GetCurrentAreaIdByTaoBaoAPI(ref string cityname)
        {
            // Same as the Baidu variant without the "北京市" fallback: exceptions are logged and 0 is
            // returned.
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
                EasyLog.WriteLog(ex);
            }
            finally
            {

            }
            return aid;
        }
        #endregion

        #region 根据城市名称获取地区ID
        /// <summary>
        /// 根据城市名称获取地区ID
        /// </summary>
        public static int GetAreaIdByCityName(string cname)
        {

            // Exact equality, not LIKE as in AreaService, with quotes doubled and null treated as
            // "". There is no TOP, so all matching rows are fetched but only the first is used.
            string sql = string.Format(" select  [id] from dorbefen_CityData where city='{0}' "  ,(cname ?? string.Empty).Replace("'", "''"));
            int aid = 0;
            DataSet xyDs = DbHelperSQL.Query(sql);
            if (xyDs != null && xyDs.Tables[0].Rows.Count > 0)
            {
                aid = SafeConvert.ToInt(xyDs.Tables[0].Rows[0][0]);
            }

            return aid;
        }

        #endregion

         #region  缓存dt
       
        /// <summary>
        /// Every caller shares the whole table under one key. It loads only when the cache is empty
        /// and TemplateGroup is set, so it can return null. Callers here call Select on the result
        /// directly, so a null reaches them as a NullReferenceException, which is caught in the
        /// methods wrapped in try blocks.
        /// </summary>
        public static DataTable CacheCityAllList()
        {
            //缓存键
            string xyCacheKey = "CityDataList";

            xyCache cache = new xyCache(xyCacheKey);
            DataTable xyDT = (DataTable)cache.GetCache();
            string templategroup = Config.SiteInfo.GetSiteInfo().TemplateGroup;
            if (xyDT == null && !string.IsNullOrEmpty(templategroup))
            {
                DataSet xyDs = DbHelperSQL.Query(" select  [id],[code],[province],[city],[district],[parent] from dorbefen_CityData ");
                xyDT = xyDs.Tables[0];
                cache.ExpireTime = 20;
                cache.SetCache(xyDT);
            }

            return xyDT;

        }

        #endregion
    }    
}
