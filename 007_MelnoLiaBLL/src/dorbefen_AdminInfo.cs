/*
 * Business layer for admin records that hands existence checks, inserts, updates, deletes and list
 * queries to a DAL class of the same name. GetModelByCache puts a lookup in DataCache, keyed by
 * ID, in front of the DAL's GetModel. GetModelList turns the rows of the DAL's DataSet into model
 * objects and leaves defaults where a column is empty. No state lives here beyond the DAL
 * instance.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.DAL;
using MelnoLia.Model;
using MelnoLia.Utility;
namespace MelnoLia.BLL
{
    /// <summary>
    /// dorbefen_AdminInfo
    /// </summary>
    public class dorbefen_AdminInfo
    {
        /// <summary>
        /// One DAL object is created with each business object and shared by the methods below.
        /// </summary>
        private readonly MelnoLia.DAL.dorbefen_AdminInfo dal = new MelnoLia.DAL.dorbefen_AdminInfo();
        public dorbefen_AdminInfo()
        { }

        /// <summary>
        /// å­˜åœ¨ï¼Œè¿”å›çœŸ;ä¸å­˜åœ¨ï¼Œè¿”å›å‡
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Exists(MelnoLia.Model.dorbefen_AdminInfo model)
        {
            return dal.Exists(model);
        }

        /// <summary>
        /// æ˜¯å¦å­˜åœ¨è¯¥è®°å½•
        /// </summary>
        public bool Exists(int adm_ID)
        {
            return dal.Exists(adm_ID);
        }


        /// <summary>
        /// å¢åŠ ä¸€æ¡æ•°æ®
        /// </summary>
        public int Add(MelnoLia.Model.dorbefen_AdminInfo model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// æ›´æ–°ä¸€æ¡æ•°æ®
        /// </summary>
        public void Update(MelnoLia.Model.dorbefen_AdminInfo model)
        {
            dal.Update(model);
        }
        /// <summary>
        /// åˆ é™¤ä¸€æ¡æ•°æ®
        /// </summary>
        public void Delete(int adm_ID)
        {

            dal.Delete(adm_ID);
        }


        /// <summary>
        /// å¾—åˆ°ä¸€ä¸ªå¯¹è±¡å®ä½“
        /// </summary>
        public MelnoLia.Model.dorbefen_AdminInfo GetModel(int adm_ID)
        {

            return dal.GetModel(adm_ID);
        }

        /// <summary>
        /// å¾—åˆ°ä¸€ä¸ªå¯¹è±¡å®ä½“ï¼Œå¹¶æ”¾å…¥ç¼“å­˜
        /// </summary>
        public MelnoLia.Model.dorbefen_AdminInfo GetModelByCache(int adm_ID)
        {
            //é¦–å…ˆè¯»å–ç¼“å­˜å˜é‡
            string CacheKey = "dorbefen_AdminInfoModel-" + adm_ID;
            // The cache key is "dorbefen_AdminInfoModel-" plus the ID, for example
            // "dorbefen_AdminInfoModel-7" for ID 7. A hit returns without touching the database.
            object objModel = DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                // Exceptions from loading or caching are swallowed. A failed load returns null,
                // while a failure after the load still returns the loaded model, uncached.
                try
                {
                    //å¦‚æœç¼“å­˜ä¸ºç©ºåˆ™è¯»å–æ•°æ®
                    objModel = dal.GetModel(adm_ID);
                    //å¦‚æœæ•°æ®ä¸ä¸ºç©ºåˆ™å†™å…¥ç¼“å­˜
                    if (objModel != null)
                    {
                        // The entry's expiry is ModelCache minutes from now, read from
                        // configuration on each miss. A null model is not cached, so a missing ID
                        // reaches the DAL on every call.
                        int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
                        DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (MelnoLia.Model.dorbefen_AdminInfo)objModel;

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
        public List<MelnoLia.Model.dorbefen_AdminInfo> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);

            List<MelnoLia.Model.dorbefen_AdminInfo> List = new List<MelnoLia.Model.dorbefen_AdminInfo>();
            // Only the first table of the DataSet is read, and zero rows give an empty list.
            int rowsCount = ds.Tables[0].Rows.Count;
            if (rowsCount > 0)
            {
                MelnoLia.Model.dorbefen_AdminInfo model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new MelnoLia.Model.dorbefen_AdminInfo();
                    // Empty ID, flag and date cells skip parsing and leave the model's defaults. A
                    // non-empty cell that fails to parse throws out of the whole call.
                    if (ds.Tables[0].Rows[n]["adm_ID"].ToString() != "")
                    {
                        model.adm_ID = int.Parse(ds.Tables[0].Rows[n]["adm_ID"].ToString());
                    }
                    model.adm_UName = ds.Tables[0].Rows[n]["adm_UName"].ToString();
                    model.adm_UPassword = ds.Tables[0].Rows[n]["adm_UPassword"].ToString();
                    if (ds.Tables[0].Rows[n]["adm_Unlock"].ToString() != "")
                    {
                        // "1" or "true" in any letter case sets the flag. Any other non-empty
                        // text, such as "0" or "False", clears it.
                        if ((ds.Tables[0].Rows[n]["adm_Unlock"].ToString() == "1") || (ds.Tables[0].Rows[n]["adm_Unlock"].ToString().ToLower() == "true"))
                        {
                            model.adm_Unlock = true;
                        }
                        else
                        {
                            model.adm_Unlock = false;
                        }
                    }
                    model.adm_TrueName = ds.Tables[0].Rows[n]["adm_TrueName"].ToString();
                    model.adm_Email = ds.Tables[0].Rows[n]["adm_Email"].ToString();
                    model.adm_Mphone = ds.Tables[0].Rows[n]["adm_Mphone"].ToString();
                    model.adm_con1 = ds.Tables[0].Rows[n]["adm_con1"].ToString();
                    model.adm_con2 = ds.Tables[0].Rows[n]["adm_con2"].ToString();
                    if (ds.Tables[0].Rows[n]["adm_AddTime"].ToString() != "")
                    {
                        // DateTime.Parse reads the text with the current culture, so stored dates
                        // must be in a form that culture accepts.
                        model.adm_AddTime = DateTime.Parse(ds.Tables[0].Rows[n]["adm_AddTime"].ToString());
                    }

                    List.Add(model);
                }
            }
            return List;
        }

        /// <summary>
        /// è·å–æ‰€æœ‰æ•°æ®åˆ—è¡¨
        /// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }

    }
}
