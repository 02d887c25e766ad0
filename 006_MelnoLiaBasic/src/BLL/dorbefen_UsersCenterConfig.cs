/*
 * Wraps the data-access class of the same name for dorbefen_UsersCenterConfig records, so callers
 * reach that table through this business class. Most methods hand their arguments to the single
 * DAL instance in the dal field and return its result unchanged. GetModelByCache puts a
 * read-through layer over MelnoLia.Utility.DataCache, keyed by ID. GetModelList turns the DAL's
 * DataSet into typed models by way of DataTableToList, which maps each column by hand. No method
 * here depends on another having been called first.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Data.Model;
using MelnoLia.Basic.DAL;
namespace MelnoLia.Basic.BLL
{
    /// <summary>
    /// dorbefen_UsersCenterConfig
    /// </summary>
    public class dorbefen_UsersCenterConfig
    {
        /// <summary>
        /// One DAL instance is created with each business object and every method reuses it; being
        /// readonly, it cannot be replaced after construction.
        /// </summary>
        private readonly MelnoLia.Basic.DAL.dorbefen_UsersCenterConfig dal = new MelnoLia.Basic.DAL.dorbefen_UsersCenterConfig();
        public dorbefen_UsersCenterConfig()
        { }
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
        public bool Exists(int ucc_ID)
        {
            return dal.Exists(ucc_ID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(MelnoLia.Data.Model.dorbefen_UsersCenterConfig model)
        {
            // The int result comes straight from dal.Add; this layer does no checking of the model
            // before the insert.
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_UsersCenterConfig model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ucc_ID)
        {

            return dal.Delete(ucc_ID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string ucc_IDlist)
        {
            // The ID list travels as one string, handed to the DAL unchanged, so its accepted
            // format is whatever the DAL expects.
            return dal.DeleteList(ucc_IDlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersCenterConfig GetModel(int ucc_ID)
        {
            return dal.GetModel(ucc_ID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersCenterConfig GetModelByCache(int ucc_ID)
        {

            // The prefix differs for each entity type, so cached models of different types never
            // share a key. For example, ID 42 gives "dorbefen_UsersCenterConfigModel-42".
            string CacheKey = "dorbefen_UsersCenterConfigModel-" + ucc_ID;
            // A cache hit returns the stored object without reaching the database.
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    // On a miss the model is loaded from the DAL; if anything inside the try
                    // throws, the empty catch discards it and the method returns objModel as it
                    // stands, which is null when the load itself failed and an uncached model when
                    // a later step failed.
                    objModel = dal.GetModel(ucc_ID);
                    // Only found records are stored, so a lookup for an ID with no record reaches
                    // the DAL on every call.
                    if (objModel != null)
                    {
                        // The lifetime is read from the ModelCache setting on each store; for
                        // example a value of 30 makes the entry expire 30 minutes from now, with
                        // TimeSpan.Zero passed as the final argument.
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
                        MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            // The cast gives null when nothing was found; Update and Delete in this class leave
            // any cached entry in place, so this can return the model as it was when cached until
            // the entry expires.
            return (MelnoLia.Data.Model.dorbefen_UsersCenterConfig)objModel;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(Top, strWhere, filedOrder);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<MelnoLia.Data.Model.dorbefen_UsersCenterConfig> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the DataSet is read, so the DAL must return at least one
            // table.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<MelnoLia.Data.Model.dorbefen_UsersCenterConfig> DataTableToList(DataTable dt)
        {
            List<MelnoLia.Data.Model.dorbefen_UsersCenterConfig> modelList = new List<MelnoLia.Data.Model.dorbefen_UsersCenterConfig>();
            // An empty table skips the loop and yields an empty list, not null.
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                MelnoLia.Data.Model.dorbefen_UsersCenterConfig model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new MelnoLia.Data.Model.dorbefen_UsersCenterConfig();
                    // Each column is copied only when its string form is non-empty; a database
                    // NULL arrives as DBNull, whose ToString() is empty, so the property keeps its
                    // default. For example, a NULL ucc_Views_Count leaves model.ucc_Views_Count
                    // unset. Every named column must exist in the table, or the row indexer
                    // throws.
                    if (dt.Rows[n]["ucc_ID"] != null && dt.Rows[n]["ucc_ID"].ToString() != "")
                    {
                        // int.Parse throws on non-numeric text or a value outside the int range,
                        // and that exception ends the whole conversion.
                        model.ucc_ID = int.Parse(dt.Rows[n]["ucc_ID"].ToString());
                    }
                    if (dt.Rows[n]["ucc_Template"] != null && dt.Rows[n]["ucc_Template"].ToString() != "")
                    {
                        model.ucc_Template = dt.Rows[n]["ucc_Template"].ToString();
                    }
                    if (dt.Rows[n]["ucc_Home_Permission"] != null && dt.Rows[n]["ucc_Home_Permission"].ToString() != "")
                    {
                        model.ucc_Home_Permission = int.Parse(dt.Rows[n]["ucc_Home_Permission"].ToString());
                    }
                    if (dt.Rows[n]["ucc_Views_Count"] != null && dt.Rows[n]["ucc_Views_Count"].ToString() != "")
                    {
                        model.ucc_Views_Count = int.Parse(dt.Rows[n]["ucc_Views_Count"].ToString());
                    }
                    if (dt.Rows[n]["ucc_Home_Size"] != null && dt.Rows[n]["ucc_Home_Size"].ToString() != "")
                    {
                        model.ucc_Home_Size = int.Parse(dt.Rows[n]["ucc_Home_Size"].ToString());
                    }
                    if (dt.Rows[n]["ucc_Tiwen"] != null && dt.Rows[n]["ucc_Tiwen"].ToString() != "")
                    {
                        model.ucc_Tiwen = dt.Rows[n]["ucc_Tiwen"].ToString();
                    }
                    if (dt.Rows[n]["ucc_HuiDa"] != null && dt.Rows[n]["ucc_HuiDa"].ToString() != "")
                    {
                        model.ucc_HuiDa = dt.Rows[n]["ucc_HuiDa"].ToString();
                    }
                    if (dt.Rows[n]["ucc_Uid"] != null && dt.Rows[n]["ucc_Uid"].ToString() != "")
                    {
                        model.ucc_Uid = int.Parse(dt.Rows[n]["ucc_Uid"].ToString());
                    }
                    if (dt.Rows[n]["ucc_AddTime"] != null && dt.Rows[n]["ucc_AddTime"].ToString() != "")
                    {
                        // DateTime.Parse reads the text under the current culture, so the same
                        // stored value can parse differently under another culture setting.
                        model.ucc_AddTime = DateTime.Parse(dt.Rows[n]["ucc_AddTime"].ToString());
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Goes through this class's GetList rather than the DAL, so it shares that method's
            // handling of the empty filter.
            return GetList("");
        }

        /// <summary>
        /// 获得数据总行数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        /// <summary>
        /// 分页方法
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // startIndex and endIndex pass through unchanged; how they bound the page is decided
            // by the DAL.
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }
 
        #endregion  BasicMethod
    }
}
