/*
 * Thin business layer over a data-access object for one record type, where most methods pass their
 * arguments straight through. GetModelByCache puts a cache keyed by ID in front of the
 * single-record lookup. GetModelList maps the rows of a query result onto new model objects. The
 * only field is the data-access instance.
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
    /// 业务逻辑类xyc_FromType 的摘要说明。
    /// </summary>
    public class dorbefen_FromType
    {
        /// <summary>
        /// Every public method delegates to this instance.
        /// </summary>
        private readonly MelnoLia.Basic.DAL.dorbefen_FromType dal=new MelnoLia.Basic.DAL.dorbefen_FromType();
        public dorbefen_FromType()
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
        public bool Exists(int fro_ID)
        {
            return dal.Exists(fro_ID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(MelnoLia.Data.Model.dorbefen_FromType model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(MelnoLia.Data.Model.dorbefen_FromType model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int fro_ID)
        {
            
            dal.Delete(fro_ID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_FromType GetModel(int fro_ID)
        {
            
            return dal.GetModel(fro_ID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public  MelnoLia.Data.Model.dorbefen_FromType GetModelByCache(int fro_ID)
        {
            
            // One cache entry per record id; for example id 7 uses the key "dorbefen_FromTypeModel-7".
            string CacheKey = "dorbefen_FromTypeModel-" + fro_ID;
            // A hit is returned without touching the database; only a miss loads the record.
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                // Any exception from loading or caching is swallowed, so a failed load returns
                // null instead of throwing.
                try
                {
                    objModel = dal.GetModel(fro_ID);
                    // A missing record is not cached, so each lookup of an absent ID reaches the
                    // database again.
                    if (objModel != null)
                    {
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
                        // Expiry is now plus the configured ModelCache minutes; a setting of 30
                        // puts it 30 minutes ahead.
                        MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            return (MelnoLia.Data.Model.dorbefen_FromType)objModel;
           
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
        public List<MelnoLia.Data.Model.dorbefen_FromType> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<MelnoLia.Data.Model.dorbefen_FromType> modelList = new List<MelnoLia.Data.Model.dorbefen_FromType>();
            // Only the first table is read; with no rows an empty list comes back, never null.
            int rowsCount = ds.Tables[0].Rows.Count;
            if (rowsCount > 0)
            {
                MelnoLia.Data.Model.dorbefen_FromType model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new MelnoLia.Data.Model.dorbefen_FromType();
                     
                    // A DBNull value converts to an empty string, so a null ID keeps the model
                    // default rather than making int.Parse throw.
                    if(ds.Tables[0].Rows[n]["fro_ID"].ToString()!="")
                    {
                        model.fro_ID=int.Parse(ds.Tables[0].Rows[n]["fro_ID"].ToString());
                    }
                    // Text columns are copied unchecked; a database null becomes an empty string.
                    model.fro_TypeName=ds.Tables[0].Rows[n]["fro_TypeName"].ToString();
                    model.fro_HtmlCode=ds.Tables[0].Rows[n]["fro_HtmlCode"].ToString();
                    // The add time gets the same empty check before DateTime.Parse.
                    if(ds.Tables[0].Rows[n]["fro_AddTime"].ToString()!="")
                    {
                        model.fro_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["fro_AddTime"].ToString());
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
            // Passes an empty condition string; what that selects depends on the data layer's
            // GetList.
            return GetList("");
        }

        #endregion  BasicMethod
    }
}
