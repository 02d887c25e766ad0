/*
 * Passes dorbefen_CustomClass operations through to a matching DAL object, and adds two things of
 * its own: a cache-backed single-record read and a mapping from a DataTable to a list of models.
 * Every method works through the one private DAL instance held in dal, and the class keeps no
 * other state. List reads come back from the DAL as a DataSet. GetModelList takes the first table
 * of that DataSet and maps each row through DataTableToList. GetModelByCache checks DataCache
 * before the DAL, so a cached record can be older than the stored data until its entry expires.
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
    /// This class has the same name as the DAL and model types, so those types are written with
    /// their full namespaces throughout.
    /// </summary>
    public class dorbefen_CustomClass
    {
        /// <summary>
        /// Created once per instance of this class and reused by every method below.
        /// </summary>
        private readonly MelnoLia.Basic.DAL.dorbefen_CustomClass dal = new MelnoLia.Basic.DAL.dorbefen_CustomClass();

        /// <summary>
        /// Passes an empty filter string to GetList. What an empty filter selects is decided by the
        /// DAL.
        /// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }

        public int Add(MelnoLia.Data.Model.dorbefen_CustomClass model)
        {
            return this.dal.Add(model);
        }

        public bool Delete(int cc_ID)
        {
            return this.dal.Delete(cc_ID);
        }

        /// <summary>
        /// The caller's comma-separated id text goes through PageValidate.SafeLongFilter with 0 and
        /// ',' first, so the DAL receives that helper's output rather than the raw text.
        /// </summary>
        public bool DeleteList(string cc_IDlist)
        {
            return this.dal.DeleteList(PageValidate.SafeLongFilter(cc_IDlist, 0L, ','));
        }

        public bool Exists(int cc_ID)
        {
            return this.dal.Exists(cc_ID);
        }

        public int GetMaxId()
        {
            return this.dal.GetMaxId();
        }

        public MelnoLia.Data.Model.dorbefen_CustomClass GetModel(int cc_ID)
        {
            return this.dal.GetModel(cc_ID);
        }

        /// <summary>
        /// Cache-aside read. It returns the cached model when one is present; otherwise it loads
        /// the model from the DAL and stores it for a configured number of minutes.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_CustomClass GetModelByCache(int cc_ID)
        {
            // The key joins the type name and id, e.g. id 42 gives "dorbefen_CustomClassModel-42", so
            // records of other types never share a key.
            string cacheKey = "dorbefen_CustomClassModel-" + cc_ID;
            object objModel = DataCache.GetCache(cacheKey);
            // On a hit the cached object is returned as it is, and the DAL is not called.
            if (objModel == null)
            {
                // Every exception in this block is swallowed. If GetModel throws, objModel is
                // still null and null is returned. If the config read or SetCache throws after a
                // record was loaded, that record is returned but not cached.
                try
                {
                    objModel = this.dal.GetModel(cc_ID);
                    // A null result means no record, and it is not cached, so every later call for
                    // a missing id goes back to the DAL.
                    if (objModel != null)
                    {
                        // ModelCache is read from configuration on every miss. A value of 30 makes
                        // the entry expire 30 minutes after it was loaded; with 0, the expiry time
                        // passed is the current moment.
                        int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
                        // The expiry is given as an absolute time, now plus the configured
                        // minutes, with TimeSpan.Zero as the second timing argument.
                        DataCache.SetCache(cacheKey, objModel, DateTime.Now.AddMinutes((double) ModelCache), TimeSpan.Zero);
                    }
                }
                catch
                {
                }
            }
            // The result is null when the record is missing or the load failed.
            return (MelnoLia.Data.Model.dorbefen_CustomClass) objModel;
        }

        /// <summary>
        /// strWhere goes to the DAL unchanged; this layer does nothing to it.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }

        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return this.dal.GetList(Top, strWhere, filedOrder);
        }

        /// <summary>
        /// startIndex and endIndex are passed straight to the DAL, which defines what they mean.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            return this.dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

        /// <summary>
        /// Takes the same filter as GetList but returns model objects instead of a DataSet.
        /// </summary>
        public List<MelnoLia.Data.Model.dorbefen_CustomClass> GetModelList(string strWhere)
        {
            DataSet ds = this.dal.GetList(strWhere);
            // Only Tables[0] of the DataSet is converted. A table with no rows gives an empty
            // list.
            return this.DataTableToList(ds.Tables[0]);
        }

        public int GetRecordCount(string strWhere)
        {
            return this.dal.GetRecordCount(strWhere);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_CustomClass model)
        {
            return this.dal.Update(model);
        }

        /// <summary>
        /// Builds one model per row. It copies each column that holds a non-empty value and leaves
        /// the other properties at the model's defaults.
        /// </summary>
        public List<MelnoLia.Data.Model.dorbefen_CustomClass> DataTableToList(DataTable dt)
        {
            List<MelnoLia.Data.Model.dorbefen_CustomClass> modelList = new List<MelnoLia.Data.Model.dorbefen_CustomClass>();
            // With zero rows the loop is skipped and an empty list is returned. A null table
            // throws here.
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    MelnoLia.Data.Model.dorbefen_CustomClass model = new MelnoLia.Data.Model.dorbefen_CustomClass();
                    // Every named column must exist in the table, because DataRow's string indexer
                    // throws for an unknown column name. A database null becomes "" through
                    // ToString, so the non-empty check also skips nulls.
                    if ((dt.Rows[n]["cc_ID"] != null) && (dt.Rows[n]["cc_ID"].ToString() != ""))
                    {
                        // int.Parse throws on text that is not a whole number, such as "3.5". That
                        // aborts the whole conversion, not just this row.
                        model.cc_ID = int.Parse(dt.Rows[n]["cc_ID"].ToString());
                    }
                    if ((dt.Rows[n]["cc_TemplateGroup"] != null) && (dt.Rows[n]["cc_TemplateGroup"].ToString() != ""))
                    {
                        model.cc_TemplateGroup = dt.Rows[n]["cc_TemplateGroup"].ToString();
                    }
                    if ((dt.Rows[n]["cc_Guid"] != null) && (dt.Rows[n]["cc_Guid"].ToString() != ""))
                    {
                        model.cc_Guid = dt.Rows[n]["cc_Guid"].ToString();
                    }
                    if ((dt.Rows[n]["cc_Name"] != null) && (dt.Rows[n]["cc_Name"].ToString() != ""))
                    {
                        model.cc_Name = dt.Rows[n]["cc_Name"].ToString();
                    }
                    if ((dt.Rows[n]["cc_P_id"] != null) && (dt.Rows[n]["cc_P_id"].ToString() != ""))
                    {
                        model.cc_P_id = int.Parse(dt.Rows[n]["cc_P_id"].ToString());
                    }
                    if ((dt.Rows[n]["cc_PGuid"] != null) && (dt.Rows[n]["cc_PGuid"].ToString() != ""))
                    {
                        model.cc_PGuid = dt.Rows[n]["cc_PGuid"].ToString();
                    }
                    if ((dt.Rows[n]["cc_Dirname"] != null) && (dt.Rows[n]["cc_Dirname"].ToString() != ""))
                    {
                        model.cc_Dirname = dt.Rows[n]["cc_Dirname"].ToString();
                    }
                    if ((dt.Rows[n]["cc_HtmlFile"] != null) && (dt.Rows[n]["cc_HtmlFile"].ToString() != ""))
                    {
                        model.cc_HtmlFile = dt.Rows[n]["cc_HtmlFile"].ToString();
                    }
                    if ((dt.Rows[n]["cc_Link"] != null) && (dt.Rows[n]["cc_Link"].ToString() != ""))
                    {
                        model.cc_Link = dt.Rows[n]["cc_Link"].ToString();
                    }
                    if ((dt.Rows[n]["cc_Tax"] != null) && (dt.Rows[n]["cc_Tax"].ToString() != ""))
                    {
                        model.cc_Tax = int.Parse(dt.Rows[n]["cc_Tax"].ToString());
                    }
                    if ((dt.Rows[n]["cc_Display"] != null) && (dt.Rows[n]["cc_Display"].ToString() != ""))
                    {
                        model.cc_Display = dt.Rows[n]["cc_Display"].ToString();
                    }
                    if ((dt.Rows[n]["cc_DataTid"] != null) && (dt.Rows[n]["cc_DataTid"].ToString() != ""))
                    {
                        model.cc_DataTid = int.Parse(dt.Rows[n]["cc_DataTid"].ToString());
                    }
                    if ((dt.Rows[n]["cc_ConTable"] != null) && (dt.Rows[n]["cc_ConTable"].ToString() != ""))
                    {
                        model.cc_ConTable = dt.Rows[n]["cc_ConTable"].ToString();
                    }
                    if ((dt.Rows[n]["cc_TemplateGuid"] != null) && (dt.Rows[n]["cc_TemplateGuid"].ToString() != ""))
                    {
                        model.cc_TemplateGuid = dt.Rows[n]["cc_TemplateGuid"].ToString();
                    }
                    if ((dt.Rows[n]["cc_ContemplateGuid"] != null) && (dt.Rows[n]["cc_ContemplateGuid"].ToString() != ""))
                    {
                        model.cc_ContemplateGuid = dt.Rows[n]["cc_ContemplateGuid"].ToString();
                    }
                    if ((dt.Rows[n]["cc_InputTemplateGuid"] != null) && (dt.Rows[n]["cc_InputTemplateGuid"].ToString() != ""))
                    {
                        model.cc_InputTemplateGuid = dt.Rows[n]["cc_InputTemplateGuid"].ToString();
                    }
                    if ((dt.Rows[n]["cc_Type"] != null) && (dt.Rows[n]["cc_Type"].ToString() != ""))
                    {
                        model.cc_Type = int.Parse(dt.Rows[n]["cc_Type"].ToString());
                    }
                    if ((dt.Rows[n]["cc_Domain"] != null) && (dt.Rows[n]["cc_Domain"].ToString() != ""))
                    {
                        model.cc_Domain = dt.Rows[n]["cc_Domain"].ToString();
                    }
                    if ((dt.Rows[n]["cc_Title"] != null) && (dt.Rows[n]["cc_Title"].ToString() != ""))
                    {
                        model.cc_Title = dt.Rows[n]["cc_Title"].ToString();
                    }
                    if ((dt.Rows[n]["cc_KeyWords"] != null) && (dt.Rows[n]["cc_KeyWords"].ToString() != ""))
                    {
                        model.cc_KeyWords = dt.Rows[n]["cc_KeyWords"].ToString();
                    }
                    if ((dt.Rows[n]["cc_Description"] != null) && (dt.Rows[n]["cc_Description"].ToString() != ""))
                    {
                        model.cc_Description = dt.Rows[n]["cc_Description"].ToString();
                    }
                    if ((dt.Rows[n]["cc_Con"] != null) && (dt.Rows[n]["cc_Con"].ToString() != ""))
                    {
                        model.cc_Con = dt.Rows[n]["cc_Con"].ToString();
                    }
                    if ((dt.Rows[n]["cc_Pic"] != null) && (dt.Rows[n]["cc_Pic"].ToString() != ""))
                    {
                        model.cc_Pic = dt.Rows[n]["cc_Pic"].ToString();
                    }
                    if ((dt.Rows[n]["cc_Target"] != null) && (dt.Rows[n]["cc_Target"].ToString() != ""))
                    {
                        model.cc_Target = dt.Rows[n]["cc_Target"].ToString();
                    }
                    if ((dt.Rows[n]["cc_UpTime"] != null) && (dt.Rows[n]["cc_UpTime"].ToString() != ""))
                    {
                        // DateTime.Parse reads the text using the current culture, so the stored
                        // value must parse under that culture.
                        model.cc_UpTime = new DateTime?(DateTime.Parse(dt.Rows[n]["cc_UpTime"].ToString()));
                    }
                    if ((dt.Rows[n]["cc_AddTime"] != null) && (dt.Rows[n]["cc_AddTime"].ToString() != ""))
                    {
                        model.cc_AddTime = new DateTime?(DateTime.Parse(dt.Rows[n]["cc_AddTime"].ToString()));
                    }
                    // The row is added even if every column was empty, which gives a model holding
                    // only default values.
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
