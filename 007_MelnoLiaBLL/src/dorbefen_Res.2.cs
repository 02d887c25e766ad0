/*
 * Business-layer class for dorbefen_Res records that forwards its basic record operations to a
 * matching data-layer object. On top of that, GetModelByCache keeps GetModel results in DataCache
 * under a per-id key. GetModelList turns each row of the first table from GetList into a new
 * model, parsing numbers and dates and leaving null columns at their defaults.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
    /// <summary>
    /// 业务逻辑类xyc_Res 的摘要说明。
    /// </summary>
    public class dorbefen_Res
    {
        /// <summary>
        /// Created with each business object and shared by all its methods.
        /// </summary>
        private readonly MelnoLia.DAL.dorbefen_Res dal = new MelnoLia.DAL.dorbefen_Res();
        public dorbefen_Res()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int res_ID)
        {
            return dal.Exists(res_ID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(MelnoLia.Model.dorbefen_Res model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(MelnoLia.Model.dorbefen_Res model)
        {
            // Update and Delete leave a cached "dorbefen_ResModel-" entry in place until it expires.
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int res_ID)
        {

            dal.Delete(res_ID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MelnoLia.Model.dorbefen_Res GetModel(int res_ID)
        {

            // Always queries the data layer; use GetModelByCache to go through the cache.
            return dal.GetModel(res_ID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public MelnoLia.Model.dorbefen_Res GetModelByCache(int res_ID)
        {

            // For example, id 9 gives the key "dorbefen_ResModel-9". Load errors are swallowed and
            // return null, and a null record is not cached.
            string CacheKey = "dorbefen_ResModel-" + res_ID;
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    // Reached only on a cache miss; if it throws, the empty catch below leaves
                    // objModel null.
                    objModel = dal.GetModel(res_ID);
                    if (objModel != null)
                    {
                        // The expiry in minutes comes from the ModelCache setting, read again on
                        // each miss.
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
                        MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (MelnoLia.Model.dorbefen_Res)objModel;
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
        public List<MelnoLia.Model.dorbefen_Res> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<MelnoLia.Model.dorbefen_Res> modelList = new List<MelnoLia.Model.dorbefen_Res>();
            // Reads just the first table; no rows means an empty list, not null.
            int rowsCount = ds.Tables[0].Rows.Count;
            if (rowsCount > 0)
            {
                MelnoLia.Model.dorbefen_Res model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new MelnoLia.Model.dorbefen_Res();
                    // An empty string here means a database null, so the field keeps its default;
                    // other text that is not an integer makes int.Parse throw and aborts the list.
                    if (ds.Tables[0].Rows[n]["res_ID"].ToString() != "")
                    {
                        model.res_ID = int.Parse(ds.Tables[0].Rows[n]["res_ID"].ToString());
                    }
                    // Text columns are taken as they are; a null comes through as an empty string.
                    model.res_Url = ds.Tables[0].Rows[n]["res_Url"].ToString();
                    model.res_FileName = ds.Tables[0].Rows[n]["res_FileName"].ToString();
                    model.res_Key_Table = ds.Tables[0].Rows[n]["res_Key_Table"].ToString();
                    if (ds.Tables[0].Rows[n]["res_Key_Id"].ToString() != "")
                    {
                        model.res_Key_Id = int.Parse(ds.Tables[0].Rows[n]["res_Key_Id"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["res_AddTime"].ToString() != "")
                    {
                        // Parsed with the current culture.
                        model.res_AddTime = DateTime.Parse(ds.Tables[0].Rows[n]["res_AddTime"].ToString());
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
            // Calls GetList with an empty condition; the data layer decides what that selects.
            return GetList("");
        }
        #endregion  BasicMethod
    }
}
