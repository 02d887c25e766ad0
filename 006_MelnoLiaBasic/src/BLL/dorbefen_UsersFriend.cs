/*
 * Gives callers access to dorbefen_UsersFriend records through a business class that mostly
 * forwards to its DAL counterpart. Each method except GetModelByCache and the list conversion
 * returns the DAL's answer directly. GetModelByCache checks MelnoLia.Utility.DataCache first and
 * loads and stores the model on a miss. GetModelList reads a DataSet from the DAL and maps each
 * row to a model in DataTableToList.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Data.Model;
using MelnoLia.Basic.DAL;
namespace MelnoLia.Basic.BLL
{
    /// <summary>
    /// dorbefen_UsersFriend
    /// </summary>
    public class dorbefen_UsersFriend
    {
        /// <summary>
        /// A single DAL object per business instance, created with it and shared by all methods.
        /// </summary>
        private readonly MelnoLia.Basic.DAL.dorbefen_UsersFriend dal = new MelnoLia.Basic.DAL.dorbefen_UsersFriend();
        public dorbefen_UsersFriend()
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
        public bool Exists(int uf_ID)
        {
            return dal.Exists(uf_ID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(MelnoLia.Data.Model.dorbefen_UsersFriend model)
        {
            // Whatever id or count dal.Add returns is passed back without change.
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_UsersFriend model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int uf_ID)
        {

            return dal.Delete(uf_ID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string uf_IDlist)
        {
            // The comma-style ID list is forwarded as raw text; nothing here parses or checks it.
            return dal.DeleteList(uf_IDlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersFriend GetModel(int uf_ID)
        {
            return dal.GetModel(uf_ID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersFriend GetModelByCache(int uf_ID)
        {

            // The per-type prefix keeps friend entries apart from other cached models. For
            // example, ID 7 gives "dorbefen_UsersFriendModel-7".
            string CacheKey = "dorbefen_UsersFriendModel-" + uf_ID;
            // Looks in the shared cache first; a hit skips the database entirely.
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    // A failure in the load, the config read or the store is swallowed by the
                    // empty catch, so the caller sees null or an uncached model instead of an
                    // exception.
                    objModel = dal.GetModel(uf_ID);
                    if (objModel != null)
                    {
                        // ModelCache is read as a number of minutes on each store; a setting of 10
                        // makes the entry expire ten minutes after this call.
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
                        MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            // Returns null when the record is missing or the load failed; a missing record is
            // never cached, so the next call tries the DAL again.
            return (MelnoLia.Data.Model.dorbefen_UsersFriend)objModel;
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
        public List<MelnoLia.Data.Model.dorbefen_UsersFriend> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only Tables[0] is converted, which requires the DAL to return at least one table.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<MelnoLia.Data.Model.dorbefen_UsersFriend> DataTableToList(DataTable dt)
        {
            List<MelnoLia.Data.Model.dorbefen_UsersFriend> modelList = new List<MelnoLia.Data.Model.dorbefen_UsersFriend>();
            // With zero rows the loop is skipped and an empty list comes back.
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                MelnoLia.Data.Model.dorbefen_UsersFriend model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new MelnoLia.Data.Model.dorbefen_UsersFriend();
                    // A column is copied only when its value is present and its text is non-empty;
                    // DBNull prints as an empty string, so a NULL uf_Friend_Cid, for example,
                    // leaves that property at its default. A column missing from the table makes
                    // the indexer throw.
                    if (dt.Rows[n]["uf_ID"] != null && dt.Rows[n]["uf_ID"].ToString() != "")
                    {
                        model.uf_ID = int.Parse(dt.Rows[n]["uf_ID"].ToString());
                    }
                    if (dt.Rows[n]["uf_Friend_Uid"] != null && dt.Rows[n]["uf_Friend_Uid"].ToString() != "")
                    {
                        // int.Parse throws on text that is not a whole number in int range,
                        // aborting the whole list.
                        model.uf_Friend_Uid = int.Parse(dt.Rows[n]["uf_Friend_Uid"].ToString());
                    }
                    if (dt.Rows[n]["uf_Uid"] != null && dt.Rows[n]["uf_Uid"].ToString() != "")
                    {
                        model.uf_Uid = int.Parse(dt.Rows[n]["uf_Uid"].ToString());
                    }
                    if (dt.Rows[n]["uf_Friend_Cid"] != null && dt.Rows[n]["uf_Friend_Cid"].ToString() != "")
                    {
                        model.uf_Friend_Cid = int.Parse(dt.Rows[n]["uf_Friend_Cid"].ToString());
                    }
                    if (dt.Rows[n]["uf_State"] != null && dt.Rows[n]["uf_State"].ToString() != "")
                    {
                        model.uf_State = int.Parse(dt.Rows[n]["uf_State"].ToString());
                    }
                    if (dt.Rows[n]["uf_AddTime"] != null && dt.Rows[n]["uf_AddTime"].ToString() != "")
                    {
                        // Parsed with the current culture's date format.
                        model.uf_AddTime = DateTime.Parse(dt.Rows[n]["uf_AddTime"].ToString());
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
            // Delegates to this class's GetList with an empty filter string, so it behaves exactly
            // as that call does.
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
            // Paging bounds are forwarded as given; their meaning is set by the DAL.
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

        #endregion  BasicMethod
    }
}
