/*
 * Passes dorbefen_FromInit operations through to its DAL counterpart, with a cache in front of
 * single-record reads and a manual mapping of table rows into models. The only state is the
 * private dal instance. GetModelList runs GetList on the DAL and hands the first table to
 * DataTableToList. The cache read keeps a found record for the number of minutes set in
 * "ModelCache" and keeps nothing for a missing id.
 */
namespace MelnoLia.Basic.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using MelnoLia.Basic.DAL;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    /// <summary>
    /// This class shares its name with the DAL and model types, so those are written in full.
    /// </summary>
    public class dorbefen_FromInit
    {
        /// <summary>
        /// One DAL per object, used by every method.
        /// </summary>
        private readonly MelnoLia.Basic.DAL.dorbefen_FromInit dal = new MelnoLia.Basic.DAL.dorbefen_FromInit();

        public DataSet GetAllList()
        {
            return GetList("");
        }

        public int Add(MelnoLia.Data.Model.dorbefen_FromInit model)
        {
            return this.dal.Add(model);
        }

        public bool Delete(int froi_ID)
        {
            return this.dal.Delete(froi_ID);
        }

        public bool DeleteList(string froi_IDlist)
        {
            // The id text is passed through PageValidate.SafeLongFilter with 0 and ',' before the
            // delete.
            return this.dal.DeleteList(PageValidate.SafeLongFilter(froi_IDlist, 0L, ','));
        }

        public bool Exists(int froi_ID)
        {
            return this.dal.Exists(froi_ID);
        }

        public int GetMaxId()
        {
            return this.dal.GetMaxId();
        }

        public MelnoLia.Data.Model.dorbefen_FromInit GetModel(int froi_ID)
        {
            return this.dal.GetModel(froi_ID);
        }

        public MelnoLia.Data.Model.dorbefen_FromInit GetModelByCache(int froi_ID)
        {
            // Id 3 gives the key "dorbefen_FromInitModel-3", separate from the other record types.
            string cacheKey = "dorbefen_FromInitModel-" + froi_ID;
            object objModel = DataCache.GetCache(cacheKey);
            // A cached object is returned directly; only a miss reaches the DAL.
            if (objModel == null)
            {
                // Errors are swallowed. If the load throws, null is returned; if the config read
                // or SetCache throws afterwards, the loaded record is returned without being
                // cached.
                try
                {
                    objModel = this.dal.GetModel(froi_ID);
                    // Null results are not stored, so a missing id is looked up again on every
                    // call.
                    if (objModel != null)
                    {
                        // With a setting of 20, the entry expires 20 minutes after this load.
                        int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
                        DataCache.SetCache(cacheKey, objModel, DateTime.Now.AddMinutes((double) ModelCache), TimeSpan.Zero);
                    }
                }
                catch
                {
                }
            }
            return (MelnoLia.Data.Model.dorbefen_FromInit) objModel;
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }

        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return this.dal.GetList(Top, strWhere, filedOrder);
        }

        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            return this.dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

        public List<MelnoLia.Data.Model.dorbefen_FromInit> GetModelList(string strWhere)
        {
            DataSet ds = this.dal.GetList(strWhere);
            // Converts only the first table of the DataSet.
            return this.DataTableToList(ds.Tables[0]);
        }

        public int GetRecordCount(string strWhere)
        {
            return this.dal.GetRecordCount(strWhere);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_FromInit model)
        {
            return this.dal.Update(model);
        }

        /// <summary>
        /// One model per row. A column is copied only when its text is non-empty, so database nulls
        /// leave the model's default in place.
        /// </summary>
        public List<MelnoLia.Data.Model.dorbefen_FromInit> DataTableToList(DataTable dt)
        {
            List<MelnoLia.Data.Model.dorbefen_FromInit> modelList = new List<MelnoLia.Data.Model.dorbefen_FromInit>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    MelnoLia.Data.Model.dorbefen_FromInit model = new MelnoLia.Data.Model.dorbefen_FromInit();
                    // The table must contain all five columns, since the DataRow indexer throws on
                    // an unknown name.
                    if ((dt.Rows[n]["froi_ID"] != null) && (dt.Rows[n]["froi_ID"].ToString() != ""))
                    {
                        model.froi_ID = int.Parse(dt.Rows[n]["froi_ID"].ToString());
                    }
                    if ((dt.Rows[n]["froi_Name"] != null) && (dt.Rows[n]["froi_Name"].ToString() != ""))
                    {
                        model.froi_Name = dt.Rows[n]["froi_Name"].ToString();
                    }
                    if ((dt.Rows[n]["froi_Fro_Id"] != null) && (dt.Rows[n]["froi_Fro_Id"].ToString() != ""))
                    {
                        // froi_Fro_Id is parsed as an int; non-integer text throws and stops the
                        // whole conversion.
                        model.froi_Fro_Id = int.Parse(dt.Rows[n]["froi_Fro_Id"].ToString());
                    }
                    if ((dt.Rows[n]["froi_Val"] != null) && (dt.Rows[n]["froi_Val"].ToString() != ""))
                    {
                        model.froi_Val = dt.Rows[n]["froi_Val"].ToString();
                    }
                    if ((dt.Rows[n]["froi_AddTime"] != null) && (dt.Rows[n]["froi_AddTime"].ToString() != ""))
                    {
                        // DateTime.Parse uses the current culture, so the stored text must match
                        // it.
                        model.froi_AddTime = new DateTime?(DateTime.Parse(dt.Rows[n]["froi_AddTime"].ToString()));
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
