/*
 * Passes dorbefen_Language records through to a DAL object of the same name and adds two static
 * helpers for reading field values stored per table, field id and language type. GetLanguageData
 * builds a filter from those three inputs and returns the first result table from the DAL, or an
 * empty table when an input is missing or not numeric. GetFieldValueByData then picks, from such a
 * table, the FieldValue of the row whose FieldName matches. Both helpers return an empty result
 * for null or unusable input instead of throwing. The instance methods use the private dal field,
 * as in the other record classes.
 */
namespace MelnoLia.Basic.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using MelnoLia.Basic.DAL;
    using MelnoLia.Data.Model;
    using MelnoLia.Utility;

    public class dorbefen_Language
    {
        /// <summary>
        /// Used only by the instance methods; the static helpers create their own DAL.
        /// </summary>
        private readonly MelnoLia.Basic.DAL.dorbefen_Language dal = new MelnoLia.Basic.DAL.dorbefen_Language();

        /// <summary>
        /// Returns the FieldValue text of the first row whose FieldName equals fieldName. It
        /// returns an empty string when the table is null or has no rows, when fieldName is null or
        /// empty, or when no row matches. The table needs FieldName and FieldValue columns.
        /// </summary>
        public static string GetFieldValueByData(DataTable dt, string fieldName)
        {
            string val = string.Empty;
            if (((dt != null) && (dt.Rows.Count > 0)) && !string.IsNullOrEmpty(fieldName))
            {
                // Single quotes are doubled so the name stays inside the quoted literal of the
                // DataTable.Select expression; for example, it's becomes FieldName='it''s'.
                DataRow[] rows = dt.Select(string.Format("FieldName='{0}'", fieldName.Replace("'", "''")));
                if ((rows != null) && (rows.Length > 0))
                {
                    // When several rows match, only the first is used. A database null comes back
                    // as "".
                    val = rows[0]["FieldValue"].ToString();
                }
            }
            return val;
        }

        /// <summary>
        /// Static, so it creates a fresh DAL instance for each call instead of using dal.
        /// </summary>
        public static DataTable GetLanguageData(string key_table, string filedid, string languagetype)
        {
            string whereStr = "FromTable='{0}' and LanguageType={1} and FieldId={2}";
            long fieldIdValue;
            long languageTypeValue;
            // No query runs unless key_table is non-empty and both filedid and languagetype parse
            // as long.
            if (!string.IsNullOrEmpty(key_table) && long.TryParse(filedid, out fieldIdValue) && long.TryParse(languagetype, out languageTypeValue))
            {
                // For key_table "news", filedid "12" and languagetype "1", the filter is
                // FromTable='news' and LanguageType=1 and FieldId=12. The arguments are given as
                // language type then field id so that they fill {1} and {2}. Only the table name
                // goes in as text, with its quotes doubled.
                return new MelnoLia.Basic.DAL.dorbefen_Language().GetList(string.Format(whereStr, key_table.Replace("'", "''"), languageTypeValue, fieldIdValue)).Tables[0];
            }
            // This fallback table has no columns and no rows, so GetFieldValueByData answers ""
            // for it.
            return new DataTable();
        }

        public DataSet GetAllList()
        {
            return GetList("");
        }

        public int Add(MelnoLia.Data.Model.dorbefen_Language model)
        {
            return this.dal.Add(model);
        }

        public bool Delete(int Id)
        {
            return this.dal.Delete(Id);
        }

        public bool DeleteList(string Idlist)
        {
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

        public MelnoLia.Data.Model.dorbefen_Language GetModel(int Id)
        {
            return this.dal.GetModel(Id);
        }

        /// <summary>
        /// Cache-aside lookup keyed "dorbefen_LanguageModel-" plus id for "ModelCache" minutes; errors
        /// and missing records both give null, and only found records are cached.
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Language GetModelByCache(int Id)
        {
            string cacheKey = "dorbefen_LanguageModel-" + Id;
            object objModel = DataCache.GetCache(cacheKey);
            // A cached object is returned directly; only a miss calls the DAL.
            if (objModel == null)
            {
                // If the config read or SetCache throws after a record was loaded, that record is
                // still returned, just not cached.
                try
                {
                    objModel = this.dal.GetModel(Id);
                    if (objModel != null)
                    {
                        int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
                        DataCache.SetCache(cacheKey, objModel, DateTime.Now.AddMinutes((double) ModelCache), TimeSpan.Zero);
                    }
                }
                catch
                {
                }
            }
            return (MelnoLia.Data.Model.dorbefen_Language) objModel;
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

        public List<MelnoLia.Data.Model.dorbefen_Language> GetModelList(string strWhere)
        {
            DataSet ds = this.dal.GetList(strWhere);
            // Only Tables[0] of the DataSet is converted.
            return this.DataTableToList(ds.Tables[0]);
        }

        public int GetRecordCount(string strWhere)
        {
            return this.dal.GetRecordCount(strWhere);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_Language model)
        {
            return this.dal.Update(model);
        }

        /// <summary>
        /// One model per row, copying only columns with non-empty text. Database nulls read as ""
        /// and leave the model's defaults.
        /// </summary>
        public List<MelnoLia.Data.Model.dorbefen_Language> DataTableToList(DataTable dt)
        {
            List<MelnoLia.Data.Model.dorbefen_Language> modelList = new List<MelnoLia.Data.Model.dorbefen_Language>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    MelnoLia.Data.Model.dorbefen_Language model = new MelnoLia.Data.Model.dorbefen_Language();
                    // All seven columns must exist in the table, since the DataRow indexer throws
                    // on an unknown name.
                    if ((dt.Rows[n]["Id"] != null) && (dt.Rows[n]["Id"].ToString() != ""))
                    {
                        model.Id = int.Parse(dt.Rows[n]["Id"].ToString());
                    }
                    if ((dt.Rows[n]["FromTable"] != null) && (dt.Rows[n]["FromTable"].ToString() != ""))
                    {
                        model.FromTable = dt.Rows[n]["FromTable"].ToString();
                    }
                    if ((dt.Rows[n]["FieldName"] != null) && (dt.Rows[n]["FieldName"].ToString() != ""))
                    {
                        model.FieldName = dt.Rows[n]["FieldName"].ToString();
                    }
                    if ((dt.Rows[n]["FieldId"] != null) && (dt.Rows[n]["FieldId"].ToString() != ""))
                    {
                        // FieldId and LanguageType are parsed with int.Parse, so non-integer text
                        // throws and ends the whole conversion.
                        model.FieldId = int.Parse(dt.Rows[n]["FieldId"].ToString());
                    }
                    if ((dt.Rows[n]["FieldValue"] != null) && (dt.Rows[n]["FieldValue"].ToString() != ""))
                    {
                        model.FieldValue = dt.Rows[n]["FieldValue"].ToString();
                    }
                    if ((dt.Rows[n]["LanguageType"] != null) && (dt.Rows[n]["LanguageType"].ToString() != ""))
                    {
                        model.LanguageType = int.Parse(dt.Rows[n]["LanguageType"].ToString());
                    }
                    if ((dt.Rows[n]["AddTime"] != null) && (dt.Rows[n]["AddTime"].ToString() != ""))
                    {
                        // DateTime.Parse follows the current culture's date format.
                        model.AddTime = DateTime.Parse(dt.Rows[n]["AddTime"].ToString());
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
