/*
 * Business layer that forwards existence checks, maximum-ID queries, inserts, updates, deletes and
 * filtered queries to its data-access object. Reads by ID can go through a shared cache via
 * GetModelByCache. GetModelList converts a query's DataSet into a list of models holding ID, name
 * and add time.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Utility;
using MelnoLia.Model;
using MelnoLia.DAL;
using MelnoLia.Config;
namespace MelnoLia.BLL
{
    /// <summary>
    /// 业务逻辑类xyc_PermissionCategories 的摘要说明。
    /// </summary>
    public class dorbefen_PermissionCategories
    {
        /// <summary>
        /// Each business object creates its own data-access instance, which every method uses;
        /// nothing else is stored.
        /// </summary>
        private readonly MelnoLia.DAL.dorbefen_PermissionCategories dal=new MelnoLia.DAL.dorbefen_PermissionCategories();
        public dorbefen_PermissionCategories()
        {}
        #region  BasicMethod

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
        public bool Exists(int perc_ID)
        {
            return dal.Exists(perc_ID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(MelnoLia.Model.dorbefen_PermissionCategories model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(MelnoLia.Model.dorbefen_PermissionCategories model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int perc_ID)
        {
            
            dal.Delete(perc_ID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MelnoLia.Model.dorbefen_PermissionCategories GetModel(int perc_ID)
        {
            
            return dal.GetModel(perc_ID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public  MelnoLia.Model.dorbefen_PermissionCategories GetModelByCache(int perc_ID)
        {
            
            // One cache entry per record id; for example id 5 uses the key
            // "dorbefen_PermissionCategoriesModel-5".
            string CacheKey = "dorbefen_PermissionCategoriesModel-" + perc_ID;
            // Checks the cache first; a non-null entry skips the database entirely.
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                // Errors from the data layer, the configuration lookup or the cache write are
                // caught and ignored; if GetModel throws, the method returns null.
                try
                {
                    objModel = dal.GetModel(perc_ID);
                    // Only found records are cached; a nonexistent ID is looked up in the database
                    // on every call.
                    if (objModel != null)
                    {
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
                        // The absolute expiry is the current time plus ModelCache minutes (10
                        // gives ten minutes from now), with TimeSpan.Zero passed as the other
                        // span.
                        MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            return (MelnoLia.Model.dorbefen_PermissionCategories)objModel;
           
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
        public List<MelnoLia.Model.dorbefen_PermissionCategories> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<MelnoLia.Model.dorbefen_PermissionCategories> modelList = new List<MelnoLia.Model.dorbefen_PermissionCategories>();
            // Reads Tables[0] only; an empty table yields an empty list.
            int rowsCount = ds.Tables[0].Rows.Count;
            if (rowsCount > 0)
            {
                MelnoLia.Model.dorbefen_PermissionCategories model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new MelnoLia.Model.dorbefen_PermissionCategories();
                     
                    // DBNull.ToString() is empty, so a null ID column is skipped and the model
                    // keeps its default; any other non-integer text makes int.Parse throw.
                    if(ds.Tables[0].Rows[n]["perc_ID"].ToString()!="")
                    {
                        model.perc_ID=int.Parse(ds.Tables[0].Rows[n]["perc_ID"].ToString());
                    }
                    // The name is copied without a check, so a null name arrives as an empty
                    // string.
                    model.perc_Name=ds.Tables[0].Rows[n]["perc_Name"].ToString();
                    // The add time is parsed only when non-empty, using DateTime.Parse with the
                    // current culture.
                    if(ds.Tables[0].Rows[n]["perc_AddTime"].ToString()!="")
                    {
                        model.perc_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["perc_AddTime"].ToString());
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
            // Same as GetList with an empty condition; the data layer decides what that returns.
            return GetList("");
        }

        #endregion  BasicMethod
    }
}
