/*
 * Business layer for per-language field values, where each row ties FromTable, FieldId and
 * LanguageType to a FieldName and its FieldValue. The two static helpers work as a pair:
 * GetLanguageData loads the rows of one record in one language, and GetFieldValueByData picks one
 * field's value out of that table. Instance members hand inserts, updates, deletes and list calls
 * to a DAL class of the same name. DataTableToList maps the returned rows into model objects.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.DAL;
using MelnoLia.Model;
using MelnoLia.Utility;
using static MelnoLia.Config.Language;
namespace MelnoLia.BLL
{
	/// <summary>
	/// dorbefen_Language
	/// </summary>
    public class dorbefen_Language
    {
        /// <summary>
        /// Used by instance members. GetLanguageData is static and creates its own DAL object.
        /// </summary>
        private readonly MelnoLia.Basic.DAL.dorbefen_Language dal = new MelnoLia.Basic.DAL.dorbefen_Language();
        public dorbefen_Language()
        { }

        public static DataTable GetLanguageData(string key_table, string filedid, string languagetype)
        {
            // Example: key_table "Article", filedid "12" and languagetype "2" produce
            // FromTable='Article' and LanguageType=2 and FieldId=12.
            string sqlLanguages = "FromTable='{0}' and LanguageType={1} and FieldId={2}";
            int languageTypeValue, fieldIdValue;
            // All three inputs must be non-empty, and both IDs must parse as integers. Otherwise
            // an empty DataTable with no columns is returned, which GetFieldValueByData treats as
            // no match.
            if (!string.IsNullOrEmpty(key_table) && !string.IsNullOrEmpty(filedid) && !string.IsNullOrEmpty(languagetype)
                && int.TryParse(languagetype, out languageTypeValue) && int.TryParse(filedid, out fieldIdValue))
            {
                // Single quotes in the table name are doubled so the name stays inside its quoted
                // literal, for example a'b becomes a''b. The two IDs enter as parsed integers.
                return new MelnoLia.Basic.DAL.dorbefen_Language().GetList(string.Format(sqlLanguages, key_table.Replace("'", "''"), languageTypeValue, fieldIdValue)).Tables[0];
            }
            return new DataTable();
        }

        public static string GetFieldValueByData(DataTable dt, string fieldName)
        {
            string strReturn = string.Empty;
            if (dt != null && dt.Rows.Count > 0 && !string.IsNullOrEmpty(fieldName))
            {
                // Only the first row with that FieldName is used. A null table, no rows, an empty
                // name or no match all give an empty string.
                DataRow[] dr = dt.Select(string.Format("FieldName='{0}'", fieldName));
                if (dr != null && dr.Length > 0)
                {
                    strReturn = dr[0]["FieldValue"].ToString();
                }
            }
            return strReturn;
        }


        #region  BasicMethod



        /// <summary>
        /// æ˜¯å¦å­˜åœ¨è¯¥è®°å½•
        /// </summary>
        public bool Exists(int Id)
        {
            return dal.Exists(Id);
        }


        /// <summary>
        /// å¢åŠ ä¸€æ¡æ•°æ®
        /// </summary>
        public int Add(MelnoLia.Data.Model.dorbefen_Language model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// æ›´æ–°ä¸€æ¡æ•°æ®
        /// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_Language model)
        {
            // Returns the DAL's success flag unchanged; Delete and DeleteList below do the same.
            return dal.Update(model);
        }

        /// <summary>
        /// åˆ é™¤ä¸€æ¡æ•°æ®
        /// </summary>
        public bool Delete(int Id)
        {

            return dal.Delete(Id);
        }
        /// <summary>
        /// æ‰¹é‡åˆ é™¤æ•°æ®
        /// </summary>
        public bool DeleteList(string Idlist)
        {
            return dal.DeleteList(Idlist);
        }


        /// <summary>
        /// å¾—åˆ°ä¸€ä¸ªå¯¹è±¡å®ä½“
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Language GetModel(int Id)
        {

            return dal.GetModel(Id);
        }

        /// <summary>
        /// å¾—åˆ°ä¸€ä¸ªå¯¹è±¡å®ä½“ï¼Œå¹¶æ”¾å…¥ç¼“å­˜
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Language GetModelByCache(int Id)
        {
            string CacheKey = "dorbefen_LanguageModel-" + Id;
            // Cached per Id under "dorbefen_LanguageModel-" plus the Id, so a hit avoids the DAL.
            object objModel = DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    // On a miss, a non-null model is cached until ModelCache minutes from now.
                    // Exceptions are swallowed, so a failed load returns null.
                    objModel = dal.GetModel(Id);
                    if (objModel != null)
                    {
                        int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
                        DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (MelnoLia.Data.Model.dorbefen_Language)objModel;
        }

        /// <summary>
        /// è·å–æ•°æ®åˆ—è¡¨
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// è·å–å‰å‡ æ¡æ•°æ®
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(Top, strWhere, filedOrder);
        }
        /// <summary>
        /// è·å–æ•°æ®åˆ—è¡¨
        /// </summary>
        public List<MelnoLia.Data.Model.dorbefen_Language> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the DAL result is mapped.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// è·å–æ•°æ®åˆ—è¡¨
        /// </summary>
        public List<MelnoLia.Data.Model.dorbefen_Language> DataTableToList(DataTable dt)
        {
            List<MelnoLia.Data.Model.dorbefen_Language> modelList = new List<MelnoLia.Data.Model.dorbefen_Language>();
            // dt must contain every column named below, since the row indexer throws for a missing
            // column name. An empty table gives an empty list.
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                MelnoLia.Data.Model.dorbefen_Language model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new MelnoLia.Data.Model.dorbefen_Language();
                    // Id, FieldId, LanguageType and AddTime are parsed only when their text is
                    // non-empty and keep defaults otherwise. A non-numeric ID or unreadable date
                    // throws out of the whole conversion.
                    if (dt.Rows[n]["Id"].ToString() != "")
                    {
                        model.Id = int.Parse(dt.Rows[n]["Id"].ToString());
                    }
                    model.FromTable = dt.Rows[n]["FromTable"].ToString();
                    model.FieldName = dt.Rows[n]["FieldName"].ToString();
                    if (dt.Rows[n]["FieldId"].ToString() != "")
                    {
                        model.FieldId = int.Parse(dt.Rows[n]["FieldId"].ToString());
                    }
                    model.FieldValue = dt.Rows[n]["FieldValue"].ToString();
                    if (dt.Rows[n]["LanguageType"].ToString() != "")
                    {
                        model.LanguageType = int.Parse(dt.Rows[n]["LanguageType"].ToString());
                    }
                    if (dt.Rows[n]["AddTime"].ToString() != "")
                    {
                        model.AddTime = DateTime.Parse(dt.Rows[n]["AddTime"].ToString());
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// è·å–æ‰€æœ‰æ•°æ®åˆ—è¡¨
        /// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }

        #endregion  BasicMethod




    }
}
