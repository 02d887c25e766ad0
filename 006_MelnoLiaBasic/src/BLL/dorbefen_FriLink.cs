/*
 * Passes dorbefen_FriLink operations through to a DAL object of the same name, with a cache in
 * front of single-record reads and a column-by-column mapping of DataTable rows into models. The
 * only state is the private dal instance. List queries return the DAL's DataSet. GetModelList runs
 * the same query and converts its first table through DataTableToList. A record served by
 * GetModelByCache can be older than the stored data for as long as its cache entry lives.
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
    /// The DAL and model types share this class's name, so they are always written with full
    /// namespaces.
    /// </summary>
    public class dorbefen_FriLink
    {
        /// <summary>
        /// Created with the object and reused by every call.
        /// </summary>
        private readonly MelnoLia.Basic.DAL.dorbefen_FriLink dal = new MelnoLia.Basic.DAL.dorbefen_FriLink();

        public DataSet GetAllList()
        {
            // Passes an empty filter; what that selects is left to the DAL.
            return GetList("");
        }

        public int Add(MelnoLia.Data.Model.dorbefen_FriLink model)
        {
            return this.dal.Add(model);
        }

        public bool Delete(int fri_ID)
        {
            return this.dal.Delete(fri_ID);
        }

        public bool DeleteList(string fri_IDlist)
        {
            // The comma-separated ids pass through PageValidate.SafeLongFilter with 0 and ','
            // before reaching the DAL.
            return this.dal.DeleteList(PageValidate.SafeLongFilter(fri_IDlist, 0L, ','));
        }

        public bool Exists(int fri_ID)
        {
            return this.dal.Exists(fri_ID);
        }

        public int GetMaxId()
        {
            return this.dal.GetMaxId();
        }

        public MelnoLia.Data.Model.dorbefen_FriLink GetModel(int fri_ID)
        {
            return this.dal.GetModel(fri_ID);
        }

        public MelnoLia.Data.Model.dorbefen_FriLink GetModelByCache(int fri_ID)
        {
            // For id 7 the key is "dorbefen_FriLinkModel-7".
            string cacheKey = "dorbefen_FriLinkModel-" + fri_ID;
            object objModel = DataCache.GetCache(cacheKey);
            // On a hit the cached object is returned without touching the DAL.
            if (objModel == null)
            {
                // Exceptions here are swallowed. A failed load leaves null to return, and a
                // failure after loading returns the record uncached.
                try
                {
                    objModel = this.dal.GetModel(fri_ID);
                    // Missing records are not cached, so repeated lookups of an absent id always
                    // reach the DAL.
                    if (objModel != null)
                    {
                        // The lifetime comes from the "ModelCache" setting on every miss; for
                        // example, 15 gives an absolute expiry 15 minutes from now.
                        int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
                        DataCache.SetCache(cacheKey, objModel, DateTime.Now.AddMinutes((double) ModelCache), TimeSpan.Zero);
                    }
                }
                catch
                {
                }
            }
            return (MelnoLia.Data.Model.dorbefen_FriLink) objModel;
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

        /// <summary>
        /// Only Tables[0] of the returned DataSet is mapped.
        /// </summary>
        public List<MelnoLia.Data.Model.dorbefen_FriLink> GetModelList(string strWhere)
        {
            DataSet ds = this.dal.GetList(strWhere);
            return this.DataTableToList(ds.Tables[0]);
        }

        public int GetRecordCount(string strWhere)
        {
            return this.dal.GetRecordCount(strWhere);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_FriLink model)
        {
            return this.dal.Update(model);
        }

        /// <summary>
        /// Makes one model per row, setting only the properties whose column text is non-empty.
        /// Database nulls read as "" and are skipped.
        /// </summary>
        public List<MelnoLia.Data.Model.dorbefen_FriLink> DataTableToList(DataTable dt)
        {
            List<MelnoLia.Data.Model.dorbefen_FriLink> modelList = new List<MelnoLia.Data.Model.dorbefen_FriLink>();
            // A table with no rows gives an empty list; a null table throws.
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    MelnoLia.Data.Model.dorbefen_FriLink model = new MelnoLia.Data.Model.dorbefen_FriLink();
                    // All eleven columns read below must exist in the table, or the DataRow
                    // indexer throws.
                    if ((dt.Rows[n]["fri_ID"] != null) && (dt.Rows[n]["fri_ID"].ToString() != ""))
                    {
                        // int.Parse throws on non-integer text, and that ends the whole mapping.
                        model.fri_ID = int.Parse(dt.Rows[n]["fri_ID"].ToString());
                    }
                    if ((dt.Rows[n]["fri_SiteName"] != null) && (dt.Rows[n]["fri_SiteName"].ToString() != ""))
                    {
                        model.fri_SiteName = dt.Rows[n]["fri_SiteName"].ToString();
                    }
                    if ((dt.Rows[n]["fri_Url"] != null) && (dt.Rows[n]["fri_Url"].ToString() != ""))
                    {
                        model.fri_Url = dt.Rows[n]["fri_Url"].ToString();
                    }
                    if ((dt.Rows[n]["fri_Target"] != null) && (dt.Rows[n]["fri_Target"].ToString() != ""))
                    {
                        model.fri_Target = dt.Rows[n]["fri_Target"].ToString();
                    }
                    if ((dt.Rows[n]["fri_Images"] != null) && (dt.Rows[n]["fri_Images"].ToString() != ""))
                    {
                        model.fri_Images = dt.Rows[n]["fri_Images"].ToString();
                    }
                    if ((dt.Rows[n]["fri_UnLock"] != null) && (dt.Rows[n]["fri_UnLock"].ToString() != ""))
                    {
                        model.fri_UnLock = dt.Rows[n]["fri_UnLock"].ToString();
                    }
                    if ((dt.Rows[n]["fri_TureName"] != null) && (dt.Rows[n]["fri_TureName"].ToString() != ""))
                    {
                        model.fri_TureName = dt.Rows[n]["fri_TureName"].ToString();
                    }
                    if ((dt.Rows[n]["fri_Email"] != null) && (dt.Rows[n]["fri_Email"].ToString() != ""))
                    {
                        model.fri_Email = dt.Rows[n]["fri_Email"].ToString();
                    }
                    if ((dt.Rows[n]["fri_SiteCon"] != null) && (dt.Rows[n]["fri_SiteCon"].ToString() != ""))
                    {
                        model.fri_SiteCon = dt.Rows[n]["fri_SiteCon"].ToString();
                    }
                    if ((dt.Rows[n]["fri_Sort"] != null) && (dt.Rows[n]["fri_Sort"].ToString() != ""))
                    {
                        // fri_Sort is parsed as a whole number like fri_ID, so a value such as
                        // "1.5" throws.
                        model.fri_Sort = int.Parse(dt.Rows[n]["fri_Sort"].ToString());
                    }
                    if ((dt.Rows[n]["fri_AddTime"] != null) && (dt.Rows[n]["fri_AddTime"].ToString() != ""))
                    {
                        // Parsed with the current culture's date rules.
                        model.fri_AddTime = new DateTime?(DateTime.Parse(dt.Rows[n]["fri_AddTime"].ToString()));
                    }
                    // Every row produces a model, even one whose columns were all empty.
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
