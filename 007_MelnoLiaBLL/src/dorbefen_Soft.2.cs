/*
 * Business-layer class for dorbefen_Soft records that passes its record operations and its lookups
 * by record id to a matching data-layer object. GetModelByCache keeps GetModel results in
 * DataCache under a per-id key for the number of minutes set by ModelCache. GetModelList turns
 * each row of the first table from GetList into a model: it copies text columns directly, parses
 * integers and dates, and reads four flag columns as booleans from "1" or "true". GetListPage
 * forwards paging arguments and receives two counters back from the data layer.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
    /// <summary>
    /// 业务逻辑类xyc_Soft 的摘要说明。
    /// </summary>
    public class dorbefen_Soft
    {
        /// <summary>
        /// Created with each business object; all methods share this one data-layer instance, and
        /// the class holds nothing else.
        /// </summary>
        private readonly MelnoLia.DAL.dorbefen_Soft dal = new MelnoLia.DAL.dorbefen_Soft();
        public dorbefen_Soft()
        { }
        #region BasicMethod



        /// <summary>
        /// 根据文档id得到静态文件名
        /// </summary>
        /// <param name="id">文档id</param>
        public string GetHtmlFileById(int id)
        {
            return dal.GetHtmlFileById(id);
        }

        /// <summary>
        /// 根据文档id得到所属栏目id
        /// </summary>
        /// <param name="id">文档id</param>
        public string GetCustomClassIdById(int id)
        {
            // Returns the class id as the data layer's string, without converting it.
            return dal.GetCustomClassIdById(id);
        }

        /// <summary>
        /// 根据文档id得到模板
        /// </summary>
        /// <param name="id">文档id</param>
        public string GetTemPathById(int id)
        {
            return dal.GetTemPathById(id);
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
        public bool Exists(int s_ID)
        {
            return dal.Exists(s_ID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(MelnoLia.Model.dorbefen_Soft model)
        {
            // Returns the data layer's result as is; no checks on the model are made here before
            // the insert.
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(MelnoLia.Model.dorbefen_Soft model)
        {
            // Neither Update nor Delete removes the "dorbefen_SoftModel-" cache entry, so
            // GetModelByCache can return the old record until that entry expires.
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int s_ID)
        {

            dal.Delete(s_ID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MelnoLia.Model.dorbefen_Soft GetModel(int s_ID)
        {

            // Always reads through the data layer; GetModelByCache is the path that uses the
            // cache.
            return dal.GetModel(s_ID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public MelnoLia.Model.dorbefen_Soft GetModelByCache(int s_ID)
        {

            // The key is the type prefix plus the id, so id 42 gives "dorbefen_SoftModel-42". The
            // prefix keeps these entries apart from the other entity caches.
            string CacheKey = "dorbefen_SoftModel-" + s_ID;
            // A hit returns the stored object cast to the model type without touching the data
            // layer.
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    // Runs only on a miss; a thrown exception is swallowed by the empty catch, so
                    // the method returns null.
                    objModel = dal.GetModel(s_ID);
                    if (objModel != null)
                    {
                        // The lifetime in minutes is read from ModelCache on each miss, so
                        // configuration changes apply only to new entries.
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
                        MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (MelnoLia.Model.dorbefen_Soft)objModel;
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
        public List<MelnoLia.Model.dorbefen_Soft> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<MelnoLia.Model.dorbefen_Soft> modelList = new List<MelnoLia.Model.dorbefen_Soft>();
            // Just the first table is read; an empty one yields an empty list, not null.
            int rowsCount = ds.Tables[0].Rows.Count;
            if (rowsCount > 0)
            {
                MelnoLia.Model.dorbefen_Soft model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new MelnoLia.Model.dorbefen_Soft();
                    // A database null converts to an empty string and is skipped, leaving the
                    // default; any other text must parse as an int, or the whole call throws.
                    if (ds.Tables[0].Rows[n]["s_ID"].ToString() != "")
                    {
                        model.s_ID = int.Parse(ds.Tables[0].Rows[n]["s_ID"].ToString());
                    }
                    // Text columns are copied as they are, with a null becoming an empty string.
                    model.s_Attribute = ds.Tables[0].Rows[n]["s_Attribute"].ToString();
                    model.s_Title = ds.Tables[0].Rows[n]["s_Title"].ToString();
                    model.s_AbTitle = ds.Tables[0].Rows[n]["s_AbTitle"].ToString();
                    model.s_TitleColor = ds.Tables[0].Rows[n]["s_TitleColor"].ToString();
                    model.s_Tags = ds.Tables[0].Rows[n]["s_Tags"].ToString();
                    model.s_From = ds.Tables[0].Rows[n]["s_From"].ToString();
                    model.s_Author = ds.Tables[0].Rows[n]["s_Author"].ToString();
                    model.s_Pic = ds.Tables[0].Rows[n]["s_Pic"].ToString();
                    model.s_AbCon = ds.Tables[0].Rows[n]["s_AbCon"].ToString();
                    model.s_Con = ds.Tables[0].Rows[n]["s_Con"].ToString();
                    model.s_Demo_Url = ds.Tables[0].Rows[n]["s_Demo_Url"].ToString();
                    model.s_Size = ds.Tables[0].Rows[n]["s_Size"].ToString();
                    // Parsed only when present, like the other integer columns below.
                    if (ds.Tables[0].Rows[n]["s_DowndEgree"].ToString() != "")
                    {
                        model.s_DowndEgree = int.Parse(ds.Tables[0].Rows[n]["s_DowndEgree"].ToString());
                    }
                    model.s_Lanage = ds.Tables[0].Rows[n]["s_Lanage"].ToString();
                    model.s_Type = ds.Tables[0].Rows[n]["s_Type"].ToString();
                    model.s_Linkman = ds.Tables[0].Rows[n]["s_Linkman"].ToString();
                    model.s_Developer = ds.Tables[0].Rows[n]["s_Developer"].ToString();
                    model.s_ViewDemoPic = ds.Tables[0].Rows[n]["s_ViewDemoPic"].ToString();
                    model.s_Os = ds.Tables[0].Rows[n]["s_Os"].ToString();
                    model.s_KeyWords = ds.Tables[0].Rows[n]["s_KeyWords"].ToString();
                    model.s_Description = ds.Tables[0].Rows[n]["s_Description"].ToString();
                    model.s_HtmlFile = ds.Tables[0].Rows[n]["s_HtmlFile"].ToString();
                    model.s_HrefUrl = ds.Tables[0].Rows[n]["s_HrefUrl"].ToString();
                    model.s_Down_Url = ds.Tables[0].Rows[n]["s_Down_Url"].ToString();
                    model.s_Ato = ds.Tables[0].Rows[n]["s_Ato"].ToString();
                    if (ds.Tables[0].Rows[n]["s_Uid"].ToString() != "")
                    {
                        model.s_Uid = int.Parse(ds.Tables[0].Rows[n]["s_Uid"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["CustomClassId"].ToString() != "")
                    {
                        model.CustomClassId = int.Parse(ds.Tables[0].Rows[n]["CustomClassId"].ToString());
                    }
                    // s_AudiTing and s_Views follow the same present-then-parse rule.
                    if (ds.Tables[0].Rows[n]["s_AudiTing"].ToString() != "")
                    {
                        model.s_AudiTing = int.Parse(ds.Tables[0].Rows[n]["s_AudiTing"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["s_Views"].ToString() != "")
                    {
                        model.s_Views = int.Parse(ds.Tables[0].Rows[n]["s_Views"].ToString());
                    }
                    // The flag columns accept either a numeric or a text boolean: "1", or "true"
                    // in any letter case, gives true. For example "0", "False" or "yes" all give
                    // false, and an empty value leaves the model's default.
                    if (ds.Tables[0].Rows[n]["s_PageWay"].ToString() != "")
                    {
                        if ((ds.Tables[0].Rows[n]["s_PageWay"].ToString() == "1") || (ds.Tables[0].Rows[n]["s_PageWay"].ToString().ToLower() == "true"))
                        {
                            model.s_PageWay = true;
                        }
                        else
                        {
                            model.s_PageWay = false;
                        }
                    }
                    // Same rule as s_PageWay: "1" or any casing of "true" sets true, and any other
                    // non-empty text sets false.
                    if (ds.Tables[0].Rows[n]["s_IsAllowComment"].ToString() != "")
                    {
                        if ((ds.Tables[0].Rows[n]["s_IsAllowComment"].ToString() == "1") || (ds.Tables[0].Rows[n]["s_IsAllowComment"].ToString().ToLower() == "true"))
                        {
                            model.s_IsAllowComment = true;
                        }
                        else
                        {
                            model.s_IsAllowComment = false;
                        }
                    }
                    // Follows the same boolean rule as the two flags above.
                    if (ds.Tables[0].Rows[n]["s_IsCreated"].ToString() != "")
                    {
                        if ((ds.Tables[0].Rows[n]["s_IsCreated"].ToString() == "1") || (ds.Tables[0].Rows[n]["s_IsCreated"].ToString().ToLower() == "true"))
                        {
                            model.s_IsCreated = true;
                        }
                        else
                        {
                            model.s_IsCreated = false;
                        }
                    }
                    // Last of the four flags read with the "1"/"true" rule.
                    if (ds.Tables[0].Rows[n]["s_Build"].ToString() != "")
                    {
                        if ((ds.Tables[0].Rows[n]["s_Build"].ToString() == "1") || (ds.Tables[0].Rows[n]["s_Build"].ToString().ToLower() == "true"))
                        {
                            model.s_Build = true;
                        }
                        else
                        {
                            model.s_Build = false;
                        }
                    }
                    // Both dates are parsed with the current culture's format; a null skips them.
                    if (ds.Tables[0].Rows[n]["s_UpDateTime"].ToString() != "")
                    {
                        model.s_UpDateTime = DateTime.Parse(ds.Tables[0].Rows[n]["s_UpDateTime"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["s_AddTime"].ToString() != "")
                    {
                        model.s_AddTime = DateTime.Parse(ds.Tables[0].Rows[n]["s_AddTime"].ToString());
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
            // Hands an empty condition to GetList; what that selects is up to the data layer.
            return GetList("");
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListPage(int PageSize, int PageIndex, string strWhere, ref int _zs, ref int _datacount)
        {
            // The data-layer method takes these two as out parameters, so whatever the caller put
            // in _zs and _datacount is ignored and replaced by the values it assigns.
            return dal.GetListPage(PageSize, PageIndex, strWhere, out _zs, out _datacount);
        }

        #endregion  BasicMethod
    }
}
