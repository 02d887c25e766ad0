/*
 * Business-layer wrapper for article records. Each instance creates its own data-access object,
 * and most methods pass their arguments to the matching method on it and return its result
 * unchanged. GetModelByCache puts a read-through cache in front of GetModel and keeps loaded
 * models for a number of minutes read from configuration. GetModelList turns the DataSet from
 * GetList into typed models: empty text becomes the model's defaults, and numbers, dates and flags
 * are parsed. Calls share no state apart from the data-access field and the external cache.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;

namespace MelnoLia.BLL
{
    /// <summary>
    /// 文章
    /// </summary>
    public class dorbefen_Article
    {
        /// <summary>
        /// Created once per BLL instance and never replaced. Every data call in this class goes
        /// through it, so two BLL instances use two separate data-access objects.
        /// </summary>
        private readonly MelnoLia.DAL.dorbefen_Article dal = new MelnoLia.DAL.dorbefen_Article();
        public dorbefen_Article()
        { }
        #region  绑定ArtClass信息

        /// <summary>
        /// 得到浏览量
        /// </summary>
        public string GetViews(int id)
        {
            // The view count comes back as text from the data layer, so a caller that needs a
            // number parses it.
            return dal.GetViews(id);
        }
        /// <summary>
        /// 更新浏览量
        /// </summary>
        public void UpViews(int id)
        {
            // Returns nothing, so a caller that wants the new count calls GetViews afterwards.
            // Nothing here removes the entry GetModelByCache may hold for this id.
            dal.UpViews(id);
        }

        /// <summary>
        /// 得到生成的文件名
        /// </summary>
        public string GetArticleHtmlFileById(int id)
        {
            return dal.GetArticleHtmlFileById(id);
        }

        /// <summary>
        /// 得到栏目Id
        /// </summary>
        public string GetCustomClassIdById(int id)
        {
            // The category id comes back as a string here, while GetModelList parses the
            // CustomClassId column into an int.
            return dal.GetCustomClassIdById(id);
        }
        /// <summary>
        /// 得到自已设计的模板名称
        /// </summary>
        public string GetTemPathById(int id)
        {
            return dal.GetTemPathById(id);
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
        public bool Exists(int art_ID)
        {
            return dal.Exists(art_ID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(MelnoLia.Model.dorbefen_Article model)
        {
            // Returns whatever int the data layer gives back for the insert. This class neither
            // checks it nor touches any cache.
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(MelnoLia.Model.dorbefen_Article model)
        {
            // Nothing here removes a model that GetModelByCache stored under the same id, so a
            // cached copy is not refreshed by this call.
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int art_ID)
        {

            // As with Update, any entry GetModelByCache holds for this id is left in place by this
            // method.
            dal.Delete(art_ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MelnoLia.Model.dorbefen_Article GetModel(int art_ID)
        {

            // Goes to the data layer on every call and neither reads nor fills the cache used by
            // GetModelByCache.
            return dal.GetModel(art_ID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中。
        /// </summary>
        public MelnoLia.Model.dorbefen_Article GetModelByCache(int art_ID)
        {

            // Key is type prefix plus id, e.g. id 42 gives "dorbefen_ArticleModel-42". The prefix keeps
            // articles apart from tags, software and photos that share an id.
            string CacheKey = "dorbefen_ArticleModel-" + art_ID;
            object objModel = Utility.DataCache.GetCache(CacheKey);
            // A null from the cache counts as a miss, whether the key was never set or its entry
            // has gone.
            if (objModel == null)
            {
                // The empty catch covers the load, the config read and the store. A failed load
                // returns null; a failure after the load returns the model without caching it.
                try
                {
                    objModel = dal.GetModel(art_ID);
                    // Null results are not stored, so an id with no record reaches the data layer
                    // on every call.
                    if (objModel != null)
                    {
                        // Read on every miss and used as minutes. For example, a value of 30
                        // stores the entry with an expiry time 30 minutes after the moment of
                        // loading.
                        int ModelCache = Utility.ConfigHelper.GetConfigInt("ModelCache");
                        Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            // A null objModel casts to null, so a miss with no record returns null.
            return (MelnoLia.Model.dorbefen_Article)objModel;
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
        public List<MelnoLia.Model.dorbefen_Article> GetModelList(string strWhere)
        {
            // Only the first table is read. The DataSet needs at least one table and every column
            // named below, or the indexers throw.
            DataSet ds = dal.GetList(strWhere);
            List<MelnoLia.Model.dorbefen_Article> modelList = new List<MelnoLia.Model.dorbefen_Article>();
            int rowsCount = ds.Tables[0].Rows.Count;
            // With zero rows the loop is skipped and an empty list is returned, never null.
            if (rowsCount > 0)
            {
                MelnoLia.Model.dorbefen_Article model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new MelnoLia.Model.dorbefen_Article();
                    // Empty text, which is what a DBNull prints as, leaves the int at the model
                    // default. Non-empty text that is not an integer makes int.Parse throw and
                    // ends the whole call.
                    if (ds.Tables[0].Rows[n]["art_ID"].ToString() != "")
                    {
                        model.art_ID = int.Parse(ds.Tables[0].Rows[n]["art_ID"].ToString());
                    }
                    // Text columns are copied with ToString, so a DBNull becomes an empty string
                    // rather than null.
                    model.art_Attribute = ds.Tables[0].Rows[n]["art_Attribute"].ToString();
                    model.art_Title = ds.Tables[0].Rows[n]["art_Title"].ToString();
                    model.art_AbTitle = ds.Tables[0].Rows[n]["art_AbTitle"].ToString();
                    model.art_TitleColor = ds.Tables[0].Rows[n]["art_TitleColor"].ToString();
                    model.art_Tags = ds.Tables[0].Rows[n]["art_Tags"].ToString();
                    model.art_From = ds.Tables[0].Rows[n]["art_From"].ToString();
                    model.art_Author = ds.Tables[0].Rows[n]["art_Author"].ToString();
                    model.art_Pic = ds.Tables[0].Rows[n]["art_Pic"].ToString();
                    model.art_AbCon = ds.Tables[0].Rows[n]["art_AbCon"].ToString();
                    model.art_Con = ds.Tables[0].Rows[n]["art_Con"].ToString();
                    model.art_KeyWords = ds.Tables[0].Rows[n]["art_KeyWords"].ToString();
                    model.art_Description = ds.Tables[0].Rows[n]["art_Description"].ToString();
                    model.art_HtmlFile = ds.Tables[0].Rows[n]["art_HtmlFile"].ToString();
                    model.art_HrefUrl = ds.Tables[0].Rows[n]["art_HrefUrl"].ToString();
                    model.art_Ato = ds.Tables[0].Rows[n]["art_Ato"].ToString();
                    if (ds.Tables[0].Rows[n]["art_Uid"].ToString() != "")
                    {
                        model.art_Uid = int.Parse(ds.Tables[0].Rows[n]["art_Uid"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["CustomClassId"].ToString() != "")
                    {
                        model.CustomClassId = int.Parse(ds.Tables[0].Rows[n]["CustomClassId"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["art_AudiTing"].ToString() != "")
                    {
                        model.art_AudiTing = int.Parse(ds.Tables[0].Rows[n]["art_AudiTing"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["art_Views"].ToString() != "")
                    {
                        model.art_Views = int.Parse(ds.Tables[0].Rows[n]["art_Views"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["art_PageWay"].ToString() != "")
                    {
                        // The flag is true for "1" or for "true" in any case: "True" lowers to
                        // "true" and gives true, while "0" gives false. Empty text leaves the
                        // default.
                        if ((ds.Tables[0].Rows[n]["art_PageWay"].ToString() == "1") || (ds.Tables[0].Rows[n]["art_PageWay"].ToString().ToLower() == "true"))
                        {
                            model.art_PageWay = true;
                        }
                        else
                        {
                            model.art_PageWay = false;
                        }
                    }
                    if (ds.Tables[0].Rows[n]["art_IsAllowComment"].ToString() != "")
                    {
                        if ((ds.Tables[0].Rows[n]["art_IsAllowComment"].ToString() == "1") || (ds.Tables[0].Rows[n]["art_IsAllowComment"].ToString().ToLower() == "true"))
                        {
                            model.art_IsAllowComment = true;
                        }
                        else
                        {
                            model.art_IsAllowComment = false;
                        }
                    }
                    if (ds.Tables[0].Rows[n]["art_IsCreated"].ToString() != "")
                    {
                        if ((ds.Tables[0].Rows[n]["art_IsCreated"].ToString() == "1") || (ds.Tables[0].Rows[n]["art_IsCreated"].ToString().ToLower() == "true"))
                        {
                            model.art_IsCreated = true;
                        }
                        else
                        {
                            model.art_IsCreated = false;
                        }
                    }
                    if (ds.Tables[0].Rows[n]["art_Build"].ToString() != "")
                    {
                        if ((ds.Tables[0].Rows[n]["art_Build"].ToString() == "1") || (ds.Tables[0].Rows[n]["art_Build"].ToString().ToLower() == "true"))
                        {
                            model.art_Build = true;
                        }
                        else
                        {
                            model.art_Build = false;
                        }
                    }
                    if (ds.Tables[0].Rows[n]["art_UpDateTime"].ToString() != "")
                    {
                        // Dates round-trip through text. ToString and DateTime.Parse both use the
                        // current culture, so text in another format makes Parse throw.
                        model.art_UpDateTime = DateTime.Parse(ds.Tables[0].Rows[n]["art_UpDateTime"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["art_AddTime"].ToString() != "")
                    {
                        model.art_AddTime = DateTime.Parse(ds.Tables[0].Rows[n]["art_AddTime"].ToString());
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
            // This is GetList with an empty filter string; what that selects is up to the data
            // layer.
            return GetList("");
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListPage(int PageSize, int PageIndex, string strWhere, ref int _zs, ref int _datacount)
        {
            // Both ref ints are passed straight through, so the data layer's writes reach the
            // caller's variables. This class reads neither of them.
            return dal.GetListPage(PageSize, PageIndex, strWhere, ref _zs, ref _datacount);
        }

        #endregion
    }
}
