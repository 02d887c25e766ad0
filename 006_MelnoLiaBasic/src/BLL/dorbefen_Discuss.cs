/*
 * Passes dorbefen_Discuss operations through to a DAL object of the same name. It uses the model
 * type from MelnoLia.Basic.Model, where the sibling classes use MelnoLia.Data.Model.
 * GetModelByCache puts DataCache in front of the DAL read. DataTableToList leaves row mapping to
 * the DAL's DataRowToModel instead of reading columns here, so this class depends on no column
 * names.
 */
namespace MelnoLia.Basic.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using MelnoLia.Basic.DAL;
    using MelnoLia.Basic.Model;
    using MelnoLia.Utility;

    public class dorbefen_Discuss
    {
        /// <summary>
        /// One DAL instance per object, shared by every method below.
        /// </summary>
        private readonly MelnoLia.Basic.DAL.dorbefen_Discuss dal = new MelnoLia.Basic.DAL.dorbefen_Discuss();

        public DataSet GetAllList()
        {
            return GetList("");
        }

        public int Add(MelnoLia.Basic.Model.dorbefen_Discuss model)
        {
            return this.dal.Add(model);
        }

        public bool Delete(int Id)
        {
            return this.dal.Delete(Id);
        }

        public bool DeleteList(string Idlist)
        {
            // The id text reaches the DAL only after PageValidate.SafeLongFilter with 0 and ','.
            return this.dal.DeleteList(PageValidate.SafeLongFilter(Idlist, 0L, ','));
        }

        public bool Exists(int Id)
        {
            return this.dal.Exists(Id);
        }

        public int GetMaxId()
        {
            return this.dal.GetMaxId();
        }

        public MelnoLia.Basic.Model.dorbefen_Discuss GetModel(int Id)
        {
            return this.dal.GetModel(Id);
        }

        /// <summary>
        /// Cache-aside lookup keyed "dorbefen_DiscussModel-" plus id, lasting "ModelCache" minutes;
        /// errors are swallowed and give null, and a missing record is not cached.
        /// </summary>
        public MelnoLia.Basic.Model.dorbefen_Discuss GetModelByCache(int Id)
        {
            string cacheKey = "dorbefen_DiscussModel-" + Id;
            object objModel = DataCache.GetCache(cacheKey);
            if (objModel == null)
            {
                // If the DAL load succeeds but the config read or SetCache then throws, the loaded
                // record is still returned, just not cached.
                try
                {
                    objModel = this.dal.GetModel(Id);
                    if (objModel != null)
                    {
                        int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
                        // The expiry is absolute: a ModelCache of 10 ends the entry 10 minutes
                        // after this load.
                        DataCache.SetCache(cacheKey, objModel, DateTime.Now.AddMinutes((double) ModelCache), TimeSpan.Zero);
                    }
                }
                catch
                {
                }
            }
            return (MelnoLia.Basic.Model.dorbefen_Discuss) objModel;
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

        public List<MelnoLia.Basic.Model.dorbefen_Discuss> GetModelList(string strWhere)
        {
            DataSet ds = this.dal.GetList(strWhere);
            // Only Tables[0] of the DataSet is converted.
            return this.DataTableToList(ds.Tables[0]);
        }

        public int GetRecordCount(string strWhere)
        {
            return this.dal.GetRecordCount(strWhere);
        }

        public bool Update(MelnoLia.Basic.Model.dorbefen_Discuss model)
        {
            return this.dal.Update(model);
        }

        /// <summary>
        /// The list can be shorter than the table, because rows that DataRowToModel maps to null
        /// are dropped. An empty table gives an empty list, and a null table throws.
        /// </summary>
        public List<MelnoLia.Basic.Model.dorbefen_Discuss> DataTableToList(DataTable dt)
        {
            List<MelnoLia.Basic.Model.dorbefen_Discuss> modelList = new List<MelnoLia.Basic.Model.dorbefen_Discuss>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    // Column reading and parsing rules live in the DAL's DataRowToModel, so
                    // changes to the row shape belong there.
                    MelnoLia.Basic.Model.dorbefen_Discuss item = this.dal.DataRowToModel(dt.Rows[n]);
                    if (item != null)
                    {
                        modelList.Add(item);
                    }
                }
            }
            return modelList;
        }
    }
}
