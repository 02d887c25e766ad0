/*
 * Business-layer wrapper for photo records. Each instance owns one data-access object, and most
 * methods forward to it. GetModelByCache stores loaded models for a configured number of minutes.
 * GetModelList converts the rows from GetList into typed models, parsing ids, numbers and dates
 * only when their text is non-empty.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;

namespace MelnoLia.BLL
{
    /// <summary>
    /// 图片
    /// </summary>
    public class dorbefen_Photo
    {
        /// <summary>
        /// Set once when the BLL object is built; every call in this class uses this one
        /// data-access instance.
        /// </summary>
        private readonly MelnoLia.DAL.dorbefen_Photo dal = new MelnoLia.DAL.dorbefen_Photo();
        public dorbefen_Photo()
        { }
        #region  绑定ArtClass信息


        /// <summary>
        /// 得到栏目Id
        /// </summary>
        public string GetCustomClassIdById(int id)
        {
            // The category id comes back as text. GetModelList, by contrast, parses p_pc_ID into
            // an int.
            return dal.GetCustomClassIdById(id);
        }

        /// <summary>
        /// 删除一个栏目下的所有图片
        /// </summary>
        public void DeleteByPcid(int pc_id)
        {
            // Forwards the id unchanged. Any models that GetModelByCache cached for the deleted
            // photos are not removed here.
            dal.DeleteByPcid(pc_id);
        }
        #endregion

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
        public bool Exists(int p_ID)
        {
            return dal.Exists(p_ID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(MelnoLia.Model.dorbefen_Photo model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(MelnoLia.Model.dorbefen_Photo model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int p_ID)
        {

            dal.Delete(p_ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MelnoLia.Model.dorbefen_Photo GetModel(int p_ID)
        {

            // Always queries the data layer and does not read or fill the cache.
            return dal.GetModel(p_ID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中。
        /// </summary>
        public MelnoLia.Model.dorbefen_Photo GetModelByCache(int p_ID)
        {

            // Key e.g. "dorbefen_PhotoModel-3". A null result is not cached, and exceptions are
            // swallowed, giving null or an uncached model.
            string CacheKey = "dorbefen_PhotoModel-" + p_ID;
            object objModel = Utility.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(p_ID);
                    if (objModel != null)
                    {
                        // Used as minutes: a value of 10 sets the entry's expiry to the load time
                        // plus 10 minutes. The value is read again on each miss.
                        int ModelCache = Utility.ConfigHelper.GetConfigInt("ModelCache");
                        Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            // On a miss with no record, objModel is still null and the cast returns null.
            return (MelnoLia.Model.dorbefen_Photo)objModel;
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
        public List<MelnoLia.Model.dorbefen_Photo> GetModelList(string strWhere)
        {
            // The DataSet needs at least one table and every column named below. A missing column
            // makes the row indexer throw.
            DataSet ds = dal.GetList(strWhere);
            List<MelnoLia.Model.dorbefen_Photo> modelList = new List<MelnoLia.Model.dorbefen_Photo>();
            int rowsCount = ds.Tables[0].Rows.Count;
            // An empty first table gives an empty list, not null.
            if (rowsCount > 0)
            {
                MelnoLia.Model.dorbefen_Photo model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new MelnoLia.Model.dorbefen_Photo();
                    // Empty text from a DBNull keeps the model default. Any non-integer text makes
                    // int.Parse throw and aborts the list.
                    if (ds.Tables[0].Rows[n]["p_ID"].ToString() != "")
                    {
                        model.p_ID = int.Parse(ds.Tables[0].Rows[n]["p_ID"].ToString());
                    }
                    // ToString turns a DBNull into an empty string, so these text fields are never
                    // null.
                    model.p_Title = ds.Tables[0].Rows[n]["p_Title"].ToString();
                    model.p_Con = ds.Tables[0].Rows[n]["p_Con"].ToString();
                    model.p_Min = ds.Tables[0].Rows[n]["p_Min"].ToString();
                    model.p_Max = ds.Tables[0].Rows[n]["p_Max"].ToString();
                    if (ds.Tables[0].Rows[n]["p_pc_ID"].ToString() != "")
                    {
                        model.p_pc_ID = int.Parse(ds.Tables[0].Rows[n]["p_pc_ID"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["p_Tax"].ToString() != "")
                    {
                        model.p_Tax = int.Parse(ds.Tables[0].Rows[n]["p_Tax"].ToString());
                    }
                    model.p_KeyWords = ds.Tables[0].Rows[n]["p_KeyWords"].ToString();
                    model.p_Description = ds.Tables[0].Rows[n]["p_Description"].ToString();
                    if (ds.Tables[0].Rows[n]["p_AddTime"].ToString() != "")
                    {
                        // Parsed with the current culture, the same culture ToString used to
                        // produce the text.
                        model.p_AddTime = DateTime.Parse(ds.Tables[0].Rows[n]["p_AddTime"].ToString());
                    }
                    // Models are added in the DataSet's row order.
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
            // Delegates with an empty filter; the data layer decides what an empty filter returns.
            return GetList("");
        }

        #endregion
    }
}
