/*
 * Passes dorbefen_FromType operations through to a DAL object of the same name, and adds a cached
 * single-record read and a row-to-model mapper. All calls go through the private dal instance, and
 * there is no other state. GetModelList runs the DAL's GetList and maps the first returned table
 * with DataTableToList. A record read through GetModelByCache can be older than the stored data
 * until its cache entry expires.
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
    /// The DAL and model types carry this same name, which is why they appear with full namespaces.
    /// </summary>
    public class dorbefen_FromType
    {
        /// <summary>
        /// Created with the object and shared by every method.
        /// </summary>
        private readonly MelnoLia.Basic.DAL.dorbefen_FromType dal = new MelnoLia.Basic.DAL.dorbefen_FromType();

        public DataSet GetAllList()
        {
            return GetList("");
        }

        public int Add(MelnoLia.Data.Model.dorbefen_FromType model)
        {
            return this.dal.Add(model);
        }

        public bool Delete(int fro_ID)
        {
            return this.dal.Delete(fro_ID);
        }

        public bool DeleteList(string fro_IDlist)
        {
            // The id list is run through PageValidate.SafeLongFilter with 0 and ',' and only its
            // result is passed on.
            return this.dal.DeleteList(PageValidate.SafeLongFilter(fro_IDlist, 0L, ','));
        }

        public bool Exists(int fro_ID)
        {
            return this.dal.Exists(fro_ID);
        }

        public int GetMaxId()
        {
            return this.dal.GetMaxId();
        }

        public MelnoLia.Data.Model.dorbefen_FromType GetModel(int fro_ID)
        {
            return this.dal.GetModel(fro_ID);
        }

        /// <summary>
        /// Loads and caches a record under "dorbefen_FromTypeModel-" plus id for "ModelCache" minutes; a
        /// missing record is not cached.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_FromType GetModelByCache(int fro_ID)
        {
            string cacheKey = "dorbefen_FromTypeModel-" + fro_ID;
            object objModel = DataCache.GetCache(cacheKey);
            // A hit returns the cached object and skips the DAL.
            if (objModel == null)
            {
                // Exceptions are swallowed. A failed load returns null, and a failure in the
                // config read or SetCache after loading returns the record without caching it.
                try
                {
                    objModel = this.dal.GetModel(fro_ID);
                    if (objModel != null)
                    {
                        // A setting of 5 gives an absolute expiry five minutes after the load.
                        int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
                        DataCache.SetCache(cacheKey, objModel, DateTime.Now.AddMinutes((double) ModelCache), TimeSpan.Zero);
                    }
                }
                catch
                {
                }
            }
            return (MelnoLia.Data.Model.dorbefen_FromType) objModel;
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

        public List<MelnoLia.Data.Model.dorbefen_FromType> GetModelList(string strWhere)
        {
            DataSet ds = this.dal.GetList(strWhere);
            // Only Tables[0] is converted.
            return this.DataTableToList(ds.Tables[0]);
        }

        public int GetRecordCount(string strWhere)
        {
            return this.dal.GetRecordCount(strWhere);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_FromType model)
        {
            return this.dal.Update(model);
        }

        /// <summary>
        /// Builds one model per row, copying only non-empty column text. Database nulls read as ""
        /// and leave defaults.
        /// </summary>
        public List<MelnoLia.Data.Model.dorbefen_FromType> DataTableToList(DataTable dt)
        {
            List<MelnoLia.Data.Model.dorbefen_FromType> modelList = new List<MelnoLia.Data.Model.dorbefen_FromType>();
            // Zero rows give an empty list; a null table throws.
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    MelnoLia.Data.Model.dorbefen_FromType model = new MelnoLia.Data.Model.dorbefen_FromType();
                    // fro_ID must parse as an int, and all four columns must exist, or the whole
                    // conversion throws.
                    if ((dt.Rows[n]["fro_ID"] != null) && (dt.Rows[n]["fro_ID"].ToString() != ""))
                    {
                        model.fro_ID = int.Parse(dt.Rows[n]["fro_ID"].ToString());
                    }
                    if ((dt.Rows[n]["fro_TypeName"] != null) && (dt.Rows[n]["fro_TypeName"].ToString() != ""))
                    {
                        model.fro_TypeName = dt.Rows[n]["fro_TypeName"].ToString();
                    }
                    if ((dt.Rows[n]["fro_HtmlCode"] != null) && (dt.Rows[n]["fro_HtmlCode"].ToString() != ""))
                    {
                        model.fro_HtmlCode = dt.Rows[n]["fro_HtmlCode"].ToString();
                    }
                    if ((dt.Rows[n]["fro_AddTime"] != null) && (dt.Rows[n]["fro_AddTime"].ToString() != ""))
                    {
                        // Parsed with the current culture's date rules.
                        model.fro_AddTime = new DateTime?(DateTime.Parse(dt.Rows[n]["fro_AddTime"].ToString()));
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
