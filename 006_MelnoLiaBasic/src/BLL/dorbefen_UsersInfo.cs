/*
 * Serves dorbefen_UsersInfo records through the matching DAL class, forwarding most calls
 * unchanged. DeleteList first runs the ID list through PageValidate.SafeLongFilter before passing
 * it on. GetModelByCache reads through DataCache and stores loaded models for ModelCache minutes.
 * Unlike the sibling classes, DataTableToList hands each row to dal.DataRowToModel instead of
 * mapping columns itself.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Data.Model;
using MelnoLia.Basic.DAL;
using MelnoLia.Utility;
namespace MelnoLia.Basic.BLL
{
    /// <summary>
    /// dorbefen_UsersInfo
    /// </summary>
    public class dorbefen_UsersInfo
    {
        /// <summary>
        /// One DAL instance per business object, shared by every method.
        /// </summary>
        private readonly MelnoLia.Basic.DAL.dorbefen_UsersInfo dal = new MelnoLia.Basic.DAL.dorbefen_UsersInfo();
        public dorbefen_UsersInfo()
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
        public bool Exists(int ui_ID)
        {
            return dal.Exists(ui_ID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(MelnoLia.Data.Model.dorbefen_UsersInfo model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_UsersInfo model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ui_ID)
        {

            return dal.Delete(ui_ID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string ui_IDlist)
        {
            // The ID list is passed through PageValidate.SafeLongFilter with the arguments 0L and
            // ',' and only that result reaches dal.DeleteList, unlike the plain pass-through
            // elsewhere in this class.
            return dal.DeleteList(PageValidate.SafeLongFilter(ui_IDlist, 0L, ','));
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersInfo GetModel(int ui_ID)
        {
            return dal.GetModel(ui_ID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersInfo GetModelByCache(int ui_ID)
        {

            // The per-type prefix keeps member-profile entries separate. For example, ID 5 gives
            // "dorbefen_UsersInfoModel-5".
            string CacheKey = "dorbefen_UsersInfoModel-" + ui_ID;
            // With MelnoLia.Utility imported, DataCache and ConfigHelper here are the same helpers
            // the sibling classes name in full.
            object objModel = Utility.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    // Any exception during load or store is swallowed by the empty catch, so the
                    // method returns null or an uncached model rather than throwing.
                    objModel = dal.GetModel(ui_ID);
                    if (objModel != null)
                    {
                        // The expiry is now plus ModelCache minutes; a setting of 20 keeps the
                        // entry for twenty minutes.
                        int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
                        Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            // Null for a missing record or a failed load; missing records are not cached, so each
            // such lookup hits the DAL.
            return (MelnoLia.Data.Model.dorbefen_UsersInfo)objModel;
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
        public List<MelnoLia.Data.Model.dorbefen_UsersInfo> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Converts only the first table of the DAL's DataSet.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<MelnoLia.Data.Model.dorbefen_UsersInfo> DataTableToList(DataTable dt)
        {
            List<MelnoLia.Data.Model.dorbefen_UsersInfo> modelList = new List<MelnoLia.Data.Model.dorbefen_UsersInfo>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                MelnoLia.Data.Model.dorbefen_UsersInfo model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Column handling lives in dal.DataRowToModel, so a change to the table's
                    // columns is made there, not here.
                    model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows for which DataRowToModel returns null are dropped, so the list can be
                    // shorter than the row count.
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Equivalent to calling this class's GetList with an empty filter string.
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
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

        #endregion  BasicMethod
    }
}
