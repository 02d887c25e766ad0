/*
 * Business-layer class for dorbefen_RolePermissions records that delegates its record operations,
 * including GetMaxId, to a matching data-layer object. GetModelByCache fronts GetModel with a
 * per-id DataCache entry whose lifetime comes from the ModelCache setting. GetModelList turns the
 * rows of the first table from GetList into model objects, parsing their three integer ids and add
 * time from text.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
    /// <summary>
    /// 业务逻辑类xyc_RolePermissions 的摘要说明。
    /// </summary>
    public class dorbefen_RolePermissions
    {
        /// <summary>
        /// The only field; every method routes through this data-layer instance.
        /// </summary>
        private readonly MelnoLia.DAL.dorbefen_RolePermissions dal = new MelnoLia.DAL.dorbefen_RolePermissions();
        public dorbefen_RolePermissions()
        { }
        #region BasicMethod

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
        public bool Exists(int rp_ID)
        {
            return dal.Exists(rp_ID);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(MelnoLia.Model.dorbefen_RolePermissions model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(MelnoLia.Model.dorbefen_RolePermissions model)
        {
            // Update and Delete leave any "dorbefen_RolePermissionsModel-" cache entry in place, so
            // GetModelByCache may return stale data until expiry.
            dal.Update(model);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int rp_ID)
        {

            dal.Delete(rp_ID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MelnoLia.Model.dorbefen_RolePermissions GetModel(int rp_ID)
        {

            // Goes to the data layer each time; GetModelByCache is the cached path.
            return dal.GetModel(rp_ID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public MelnoLia.Model.dorbefen_RolePermissions GetModelByCache(int rp_ID)
        {

            // The key is the prefix plus the id, for example "dorbefen_RolePermissionsModel-3". Load
            // failures yield null, and null results are never cached.
            string CacheKey = "dorbefen_RolePermissionsModel-" + rp_ID;
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    // Loaded only on a miss; an exception leaves objModel null because the catch
                    // below is empty.
                    objModel = dal.GetModel(rp_ID);
                    if (objModel != null)
                    {
                        // Each miss rereads the setting, so the lifetime of new entries follows
                        // the current configuration.
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
                        MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (MelnoLia.Model.dorbefen_RolePermissions)objModel;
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
        public List<MelnoLia.Model.dorbefen_RolePermissions> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<MelnoLia.Model.dorbefen_RolePermissions> modelList = new List<MelnoLia.Model.dorbefen_RolePermissions>();
            // Only the first table is used, and zero rows produce an empty list.
            int rowsCount = ds.Tables[0].Rows.Count;
            if (rowsCount > 0)
            {
                MelnoLia.Model.dorbefen_RolePermissions model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new MelnoLia.Model.dorbefen_RolePermissions();
                    // Every column here is numeric or a date. An empty string, which is how a
                    // database null converts, skips the assignment and keeps the default, while
                    // any other text must parse or the call throws.
                    if (ds.Tables[0].Rows[n]["rp_ID"].ToString() != "")
                    {
                        model.rp_ID = int.Parse(ds.Tables[0].Rows[n]["rp_ID"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["rp_R_Id"].ToString() != "")
                    {
                        model.rp_R_Id = int.Parse(ds.Tables[0].Rows[n]["rp_R_Id"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["rp_Per_Id"].ToString() != "")
                    {
                        model.rp_Per_Id = int.Parse(ds.Tables[0].Rows[n]["rp_Per_Id"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["rp_AddTime"].ToString() != "")
                    {
                        // DateTime.Parse follows the current culture's date format.
                        model.rp_AddTime = DateTime.Parse(ds.Tables[0].Rows[n]["rp_AddTime"].ToString());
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
            // Supplies an empty condition to GetList and returns its DataSet; the selection is up
            // to the data layer.
            return GetList("");
        }
         

        #endregion  BasicMethod
    }
}
