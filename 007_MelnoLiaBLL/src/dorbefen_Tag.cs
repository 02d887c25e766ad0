/*
 * Business-layer wrapper for tag records. Each instance holds one data-access object, and most
 * methods forward to it. GetModelByCache serves models from the shared cache and refills it from
 * GetModel on a miss, for a configured number of minutes. GetModelList turns GetList's first table
 * into tag models.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;

namespace MelnoLia.BLL
{
    /// <summary>
    /// 通用Tag
    /// </summary>
    public class dorbefen_Tag
    {
        /// <summary>
        /// Built with the BLL object and used by every method here; it is never replaced.
        /// </summary>
        private readonly MelnoLia.DAL.dorbefen_Tag dal = new MelnoLia.DAL.dorbefen_Tag();
        public dorbefen_Tag()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int tag_ID)
        {
            return dal.Exists(tag_ID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(MelnoLia.Model.dorbefen_Tag model)
        {
            // Returns the data layer's int result unchanged and adds nothing to the cache.
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(MelnoLia.Model.dorbefen_Tag model)
        {
            // Changes only the stored row. Any model GetModelByCache holds for this id is not
            // removed here.
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int tag_ID)
        {

            dal.Delete(tag_ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MelnoLia.Model.dorbefen_Tag GetModel(int tag_ID)
        {

            // No cache lookup: each call goes to the data layer.
            return dal.GetModel(tag_ID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中。
        /// </summary>
        public MelnoLia.Model.dorbefen_Tag GetModelByCache(int tag_ID)
        {

            // Key e.g. "dorbefen_TagModel-7". A null result is not cached, and any exception is
            // swallowed, giving null or an uncached model.
            string CacheKey = "dorbefen_TagModel-" + tag_ID;
            // A null from the cache means a miss.
            object objModel = Utility.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(tag_ID);
                    if (objModel != null)
                    {
                        // Read on each miss as a number of minutes. For example, 5 sets the expiry
                        // to the load time plus 5 minutes.
                        int ModelCache = Utility.ConfigHelper.GetConfigInt("ModelCache");
                        Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (MelnoLia.Model.dorbefen_Tag)objModel;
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
        public List<MelnoLia.Model.dorbefen_Tag> GetModelList(string strWhere)
        {
            // Table 0 must exist and contain every column read below, or the indexers throw.
            DataSet ds = dal.GetList(strWhere);
            List<MelnoLia.Model.dorbefen_Tag> modelList = new List<MelnoLia.Model.dorbefen_Tag>();
            int rowsCount = ds.Tables[0].Rows.Count;
            // With no rows the method returns an empty list rather than null.
            if (rowsCount > 0)
            {
                MelnoLia.Model.dorbefen_Tag model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new MelnoLia.Model.dorbefen_Tag();
                    // Parsed only when the text is non-empty, so a DBNull keeps the default.
                    // Non-integer text throws and aborts the list.
                    if (ds.Tables[0].Rows[n]["tag_ID"].ToString() != "")
                    {
                        model.tag_ID = int.Parse(ds.Tables[0].Rows[n]["tag_ID"].ToString());
                    }
                    // A DBNull name becomes an empty string through ToString.
                    model.tag_Name = ds.Tables[0].Rows[n]["tag_Name"].ToString();
                    if (ds.Tables[0].Rows[n]["tag_Count"].ToString() != "")
                    {
                        model.tag_Count = int.Parse(ds.Tables[0].Rows[n]["tag_Count"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["tag_Uid"].ToString() != "")
                    {
                        model.tag_Uid = int.Parse(ds.Tables[0].Rows[n]["tag_Uid"].ToString());
                    }
                    model.tag_Ato = ds.Tables[0].Rows[n]["tag_Ato"].ToString();
                    if (ds.Tables[0].Rows[n]["tag_AddTime"].ToString() != "")
                    {
                        // Parsed with the current culture, the same culture ToString used.
                        model.tag_AddTime = DateTime.Parse(ds.Tables[0].Rows[n]["tag_AddTime"].ToString());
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
            // Delegates with an empty filter; its meaning is left to the data layer's GetList.
            return GetList("");
        }

        #endregion
    }
}
