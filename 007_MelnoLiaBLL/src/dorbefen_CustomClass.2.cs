/*
 * Business-layer class for dorbefen_CustomClass records that forwards most calls to a matching
 * data-layer object and adds three pieces of its own logic. GetCustomClassPositionShow and
 * GetCustomClassPosition fetch a '|'-separated string of ','-split segments from the data layer
 * and turn it into a chain of HTML links, read from the last segment to the first. GetModelByCache
 * puts a keyed DataCache entry in front of GetModel. GetModelList maps each row of the first table
 * returned by GetList onto a new model object. Apart from the dal field and the shared cache, no
 * state carries over between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MelnoLia.Utility;
using MelnoLia.Model;

namespace MelnoLia.BLL
{
    /// <summary>
    /// 业务逻辑类xyc_CustomClass 的摘要说明。
    /// </summary>
    public class dorbefen_CustomClass
    {
        /// <summary>
        /// Created once per business object and used by every method; the class keeps no other
        /// fields.
        /// </summary>
        private readonly MelnoLia.DAL.dorbefen_CustomClass dal = new MelnoLia.DAL.dorbefen_CustomClass();
        public dorbefen_CustomClass()
        { }
        #region 缓存相关
        /// <summary>
        /// dorbefen_pdmlb  获得文档的栏目
        /// </summary>
        /// <returns></returns>
        public DataTable getCacheCustomClass()
        {
            // Returns the data layer's table unchanged; this class stores nothing for it, so any
            // caching, and its refresh through RemoveCacheCustomClass, lives in the data layer.
            return dal.CacheCustomClass();
        }
        /// <summary>
        /// 刷新xyc_pdmlb缓存
        /// </summary>
        public void RemoveCacheCustomClass()
        {
            dal.RemoveCacheCustomClass();
        }
        #endregion
        #region BasicMethod



        /// <summary>
        /// 根据栏目ID得到静态文件名
        /// </summary>
        /// <param name="id">栏目ID</param>
        public string GetHtmlFileById(int id)
        {
            return dal.GetHtmlFileById(id);
        }

        /// <summary>
        /// 根据栏目ID得到内容模板
        /// </summary>
        public string GetContemplate(int cc_id)
        {
            return dal.GetContemplate(cc_id);
        }

        /// <summary>
        /// 根据栏目ID得到模板
        /// </summary>
        public string GetTemplate(int cc_id)
        {
            return dal.GetTemplate(cc_id);
        }
        /// <summary>
        /// 返回栏目的父菜单层级
        /// </summary>
        public string GetCustomClassPositionShow(int cc_id, string nextStr)
        {
            // The data is a list of segments separated by '|', each split on ',' into an id and a
            // name. For example "5,Sub|2,Top" with nextStr " > " gives a link to cid=2 labelled
            // Top, then " > ", then a link to cid=5 labelled Sub, then " > ".
            string strdata = dal.GetCustomClassPositionShowData(cc_id);
            StringBuilder strbuider = new StringBuilder();
            if (!string.IsNullOrEmpty(strdata))
            {
                string[] strArray = strdata.Split('|');
                // Indexes from the end, so the last segment in the string becomes the first link.
                for (int i = 0; i < strArray.Length; i++)
                {
                    string[] dataarr = strArray[strArray.Length - 1 - i].Split(',');
                    // Segments whose first field is empty, such as the one after a trailing '|',
                    // add nothing.
                    if (!string.IsNullOrEmpty(dataarr[0]))
                    {
                        // nextStr follows every link, including the last one, so callers get a
                        // trailing separator.
                        strbuider.Append(string.Format("<a href=\"/Call/ShowCustomClass.aspx?cid={0}\" target='_blank'>{1}</a>{2}", dataarr[0], dataarr[1], nextStr));
                    }
                }
            }
            // Null or empty data gives an empty string, never null.
            return strbuider.ToString();
        }
        /// <summary>
        /// 返回栏目的父菜单层级
        /// </summary>
        public string GetCustomClassPosition(int cc_id, string nextStr)
        {
            // Uses the same segment order as GetCustomClassPositionShow, but each segment holds a
            // path part, a name and a file name, and each link's address repeats every path part
            // seen so far. For example "b,B,b.html|a,A,a.html" gives "/a/a.html" labelled A, then
            // "/a/b/b.html" labelled B, each followed by nextStr.
            string strdata = dal.GetCustomClassPositionData(cc_id);
            string strUrl = xytools.ApplicationPath() + "/";
            StringBuilder strbuider = new StringBuilder();
            if (!string.IsNullOrEmpty(strdata))
            {

                // Accumulates "/part" across iterations and is never reset, which is what nests
                // each later link under the earlier ones.
                StringBuilder stbuider = new StringBuilder();
                string[] strArray = strdata.Split('|');
                for (int i = 0; i < strArray.Length; i++)
                {
                    string[] dataarr = strArray[strArray.Length - 1 - i].Split(',');
                    if (!string.IsNullOrEmpty(dataarr[0]))
                    {
                        stbuider.Append("/");
                        stbuider.Append(dataarr[0].ToString());
                        // Field 2 is appended after the accumulated path but not kept in it, so
                        // only path parts carry over to the next link.
                        strbuider.Append(string.Format("<a href=\"{0}\" target='_blank'>{1}</a>{2}", stbuider.ToString() + "/" + dataarr[2], dataarr[1], nextStr));
                    }
                }
            }
            return strbuider.ToString();
        }
        /// <summary>
        /// 根据栏目ID返回 cc_Link 判断是 父栏目还是子栏目
        /// 第五版改为了  栏目Url存储
        /// </summary>
        public string GetCustomClassPath(int cc_id)
        {
            return dal.GetCustomClassPath(cc_id);
        }
        /// <summary>
        /// 根据栏目ID返回是否内容还是跳转连接 true内容
        /// </summary>
        public bool GetCustomInExist(int cc_id)
        {
            return dal.GetCustomInExist(cc_id);
        }
        /// <summary>
        /// 根据栏目ID返回栏目名称
        /// </summary>
        public string GetCnameBycid(int cc_id)
        {
            return dal.GetCnameBycid(cc_id);
        }
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int cc_ID)
        {
            return dal.Exists(cc_ID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(MelnoLia.Model.dorbefen_CustomClass model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(MelnoLia.Model.dorbefen_CustomClass model)
        {
            // Update and Delete leave the "dorbefen_CustomClassModel-" entry in place, so
            // GetModelByCache may return the old record until it expires.
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int cc_ID)
        {

            dal.Delete(cc_ID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MelnoLia.Model.dorbefen_CustomClass GetModel(int cc_ID)
        {

            return dal.GetModel(cc_ID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public MelnoLia.Model.dorbefen_CustomClass GetModelByCache(int cc_ID)
        {

            // For example, id 4 gives the key "dorbefen_CustomClassModel-4". A failed load is swallowed
            // and returns null, and null is never cached. Entries expire ModelCache minutes after
            // storing, not after the last read.
            string CacheKey = "dorbefen_CustomClassModel-" + cc_ID;
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(cc_ID);
                    if (objModel != null)
                    {
                        // The lifetime is read from configuration on each miss, so a changed
                        // ModelCache value applies only to entries stored afterwards.
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
                        MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (MelnoLia.Model.dorbefen_CustomClass)objModel;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<MelnoLia.Model.dorbefen_CustomClass> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<MelnoLia.Model.dorbefen_CustomClass> modelList = new List<MelnoLia.Model.dorbefen_CustomClass>();
            // Only the first table of the DataSet is read; when it has no rows, an empty list is
            // returned, never null.
            int rowsCount = ds.Tables[0].Rows.Count;
            if (rowsCount > 0)
            {
                MelnoLia.Model.dorbefen_CustomClass model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new MelnoLia.Model.dorbefen_CustomClass();
                    // A database null converts to an empty string, so null numeric and date
                    // columns are skipped and keep the model's defaults; any other text must
                    // parse, or int.Parse throws and no list is returned.
                    if (ds.Tables[0].Rows[n]["cc_ID"].ToString() != "")
                    {
                        model.cc_ID = int.Parse(ds.Tables[0].Rows[n]["cc_ID"].ToString());
                    }
                    // String columns are copied as text, with a null becoming an empty string.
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
                        // DateTime.Parse reads the text with the current culture's date format.
                        model.cc_AddTime = DateTime.Parse(ds.Tables[0].Rows[n]["cc_AddTime"].ToString());
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Passes an empty condition to GetList; which rows that selects is up to the data
            // layer.
            return GetList("");
        }
        #endregion
    }
}
