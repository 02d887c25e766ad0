/*
 * Business-layer wrapper for software records, shaped like the article wrapper but with extra
 * download and demo fields. Each instance owns one data-access object, and most methods forward
 * their arguments to it and return its result. GetModelByCache keeps loaded models in the shared
 * cache for a configured number of minutes. GetModelList maps each row of GetList's first table
 * into a model; text columns are copied, while ints, dates and flags are parsed only when their
 * text is non-empty. GetListPage passes two ref counters through to the data layer.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;

namespace MelnoLia.BLL
{
    /// <summary>
    /// 软件
    /// </summary>
    public class dorbefen_Soft
    {
        /// <summary>
        /// Created with the BLL object and never reassigned, so all calls from one instance share
        /// it.
        /// </summary>
        private readonly MelnoLia.DAL.dorbefen_Soft dal = new MelnoLia.DAL.dorbefen_Soft();
        public dorbefen_Soft()
        { }

        #region  绑定ArtClass信息

        /// <summary>
        /// 得到浏览量
        /// </summary>
        public string GetViews(int id)
        {
            // Returns the view count as text. A caller that needs a number must parse it.
            return dal.GetViews(id);
        }
        /// <summary>
        /// 更新浏览量
        /// </summary>
        public void UpViews(int id)
        {
            // Returns nothing and does not touch any model cached by GetModelByCache, so a cached
            // s_Views can differ from the stored count.
            dal.UpViews(id);
        }
        /// <summary>
        /// 得到生成的文件名
        /// </summary>
        public string GetHtmlFileById(int id)
        {
            // Returns the generated file name as the data layer gives it.
            return dal.GetHtmlFileById(id);
        }

        /// <summary>
        /// 得到栏目Id
        /// </summary>
        public string GetCustomClassIdById(int id)
        {
            return dal.GetCustomClassIdById(id);
        }

        /// <summary>
        /// 得到下载地址
        /// </summary>
        public string GetDownFileById(int id)
        {
            // Returns the download address as text, straight from the data layer, without checking
            // or changing it.
            return dal.GetDownFileById(id);
        }

        /// <summary>
        /// 得到自已设计的模板名称
        /// </summary>
        public string GetTemPathById(int id)
        {
            // Returns the template name from the data layer unchanged.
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
        public bool Exists(int s_ID)
        {
            return dal.Exists(s_ID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(MelnoLia.Model.dorbefen_Soft model)
        {
            // The int result comes straight from the data layer. No cache entry is added here.
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(MelnoLia.Model.dorbefen_Soft model)
        {
            // Only the data layer is called, so a cached model for this id stays as it was.
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int s_ID)
        {

            // A cached model for this id is not removed by this method.
            dal.Delete(s_ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MelnoLia.Model.dorbefen_Soft GetModel(int s_ID)
        {

            // Uncached path: every call reaches the data layer.
            return dal.GetModel(s_ID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中。
        /// </summary>
        public MelnoLia.Model.dorbefen_Soft GetModelByCache(int s_ID)
        {

            // Key is type prefix plus id, e.g. id 5 gives "dorbefen_SoftModel-5". The prefix keeps it
            // apart from other types with the same id.
            string CacheKey = "dorbefen_SoftModel-" + s_ID;
            // Null means a miss. A cached entry of the right type is returned without any database
            // access.
            object objModel = Utility.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                // Any exception in loading, config reading or storing is dropped. The caller sees
                // null if the load failed, or an uncached model if a later step failed.
                try
                {
                    objModel = dal.GetModel(s_ID);
                    // Only non-null models are stored, so repeated requests for a missing id each
                    // hit the data layer.
                    if (objModel != null)
                    {
                        // Minutes from configuration, read on each miss. For example, 15 stores
                        // the model with an expiry of the load time plus 15 minutes.
                        int ModelCache = Utility.ConfigHelper.GetConfigInt("ModelCache");
                        Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            // The cast passes null through, so a missing record yields null.
            return (MelnoLia.Model.dorbefen_Soft)objModel;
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
        public List<MelnoLia.Model.dorbefen_Soft> GetModelList(string strWhere)
        {
            // Reads table 0 only. That table must exist and hold every column referenced below, or
            // the indexers throw.
            DataSet ds = dal.GetList(strWhere);
            List<MelnoLia.Model.dorbefen_Soft> modelList = new List<MelnoLia.Model.dorbefen_Soft>();
            int rowsCount = ds.Tables[0].Rows.Count;
            // No rows means the loop never runs and an empty list comes back.
            if (rowsCount > 0)
            {
                MelnoLia.Model.dorbefen_Soft model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new MelnoLia.Model.dorbefen_Soft();
                    // Ints are parsed only from non-empty text, so a DBNull keeps the model
                    // default. Text such as "abc" makes int.Parse throw and stops the whole
                    // conversion.
                    if (ds.Tables[0].Rows[n]["s_ID"].ToString() != "")
                    {
                        model.s_ID = int.Parse(ds.Tables[0].Rows[n]["s_ID"].ToString());
                    }
                    // Plain text columns use ToString, which gives an empty string for DBNull.
                    model.s_Attribute = ds.Tables[0].Rows[n]["s_Attribute"].ToString();
                    model.s_Title = ds.Tables[0].Rows[n]["s_Title"].ToString();
                    model.s_AbTitle = ds.Tables[0].Rows[n]["s_AbTitle"].ToString();
                    model.s_TitleColor = ds.Tables[0].Rows[n]["s_TitleColor"].ToString();
                    model.s_Tags = ds.Tables[0].Rows[n]["s_Tags"].ToString();
                    model.s_From = ds.Tables[0].Rows[n]["s_From"].ToString();
                    model.s_Author = ds.Tables[0].Rows[n]["s_Author"].ToString();
                    model.s_Pic = ds.Tables[0].Rows[n]["s_Pic"].ToString();
                    model.s_AbCon = ds.Tables[0].Rows[n]["s_AbCon"].ToString();
                    model.s_Con = ds.Tables[0].Rows[n]["s_Con"].ToString();
                    model.s_Demo_Url = ds.Tables[0].Rows[n]["s_Demo_Url"].ToString();
                    model.s_Size = ds.Tables[0].Rows[n]["s_Size"].ToString();
                    // Parsed like the other ints: skipped when the text is empty, and an exception
                    // when it is not an integer.
                    if (ds.Tables[0].Rows[n]["s_DowndEgree"].ToString() != "")
                    {
                        model.s_DowndEgree = int.Parse(ds.Tables[0].Rows[n]["s_DowndEgree"].ToString());
                    }
                    model.s_Lanage = ds.Tables[0].Rows[n]["s_Lanage"].ToString();
                    model.s_Type = ds.Tables[0].Rows[n]["s_Type"].ToString();
                    model.s_Linkman = ds.Tables[0].Rows[n]["s_Linkman"].ToString();
                    model.s_Developer = ds.Tables[0].Rows[n]["s_Developer"].ToString();
                    model.s_ViewDemoPic = ds.Tables[0].Rows[n]["s_ViewDemoPic"].ToString();
                    model.s_Os = ds.Tables[0].Rows[n]["s_Os"].ToString();
                    model.s_KeyWords = ds.Tables[0].Rows[n]["s_KeyWords"].ToString();
                    model.s_Description = ds.Tables[0].Rows[n]["s_Description"].ToString();
                    model.s_HtmlFile = ds.Tables[0].Rows[n]["s_HtmlFile"].ToString();
                    model.s_HrefUrl = ds.Tables[0].Rows[n]["s_HrefUrl"].ToString();
                    model.s_Down_Url = ds.Tables[0].Rows[n]["s_Down_Url"].ToString();
                    model.s_Ato = ds.Tables[0].Rows[n]["s_Ato"].ToString();
                    if (ds.Tables[0].Rows[n]["s_Uid"].ToString() != "")
                    {
                        model.s_Uid = int.Parse(ds.Tables[0].Rows[n]["s_Uid"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["CustomClassId"].ToString() != "")
                    {
                        model.CustomClassId = int.Parse(ds.Tables[0].Rows[n]["CustomClassId"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["s_AudiTing"].ToString() != "")
                    {
                        model.s_AudiTing = int.Parse(ds.Tables[0].Rows[n]["s_AudiTing"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["s_Views"].ToString() != "")
                    {
                        model.s_Views = int.Parse(ds.Tables[0].Rows[n]["s_Views"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["s_PageWay"].ToString() != "")
                    {
                        // True for "1" or "true" ignoring case: "TRUE" gives true, while "0" or
                        // "no" gives false. Empty text keeps the default.
                        if ((ds.Tables[0].Rows[n]["s_PageWay"].ToString() == "1") || (ds.Tables[0].Rows[n]["s_PageWay"].ToString().ToLower() == "true"))
                        {
                            model.s_PageWay = true;
                        }
                        else
                        {
                            model.s_PageWay = false;
                        }
                    }
                    if (ds.Tables[0].Rows[n]["s_IsAllowComment"].ToString() != "")
                    {
                        if ((ds.Tables[0].Rows[n]["s_IsAllowComment"].ToString() == "1") || (ds.Tables[0].Rows[n]["s_IsAllowComment"].ToString().ToLower() == "true"))
                        {
                            model.s_IsAllowComment = true;
                        }
                        else
                        {
                            model.s_IsAllowComment = false;
                        }
                    }
                    if (ds.Tables[0].Rows[n]["s_IsCreated"].ToString() != "")
                    {
                        if ((ds.Tables[0].Rows[n]["s_IsCreated"].ToString() == "1") || (ds.Tables[0].Rows[n]["s_IsCreated"].ToString().ToLower() == "true"))
                        {
                            model.s_IsCreated = true;
                        }
                        else
                        {
                            model.s_IsCreated = false;
                        }
                    }
                    if (ds.Tables[0].Rows[n]["s_Build"].ToString() != "")
                    {
                        if ((ds.Tables[0].Rows[n]["s_Build"].ToString() == "1") || (ds.Tables[0].Rows[n]["s_Build"].ToString().ToLower() == "true"))
                        {
                            model.s_Build = true;
                        }
                        else
                        {
                            model.s_Build = false;
                        }
                    }
                    if (ds.Tables[0].Rows[n]["s_UpDateTime"].ToString() != "")
                    {
                        // DateTime.Parse uses the current culture. Text that does not match it
                        // throws and ends the call.
                        model.s_UpDateTime = DateTime.Parse(ds.Tables[0].Rows[n]["s_UpDateTime"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["s_AddTime"].ToString() != "")
                    {
                        model.s_AddTime = DateTime.Parse(ds.Tables[0].Rows[n]["s_AddTime"].ToString());
                    }
                    // The list keeps the DataSet's row order.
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
            // Calls GetList with an empty filter string. The rows this returns depend on how the
            // data layer treats an empty filter.
            return GetList("");
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListPage(int PageSize, int PageIndex, string strWhere, ref int _zs, ref int _datacount)
        {
            // Both ref values go to the data layer and come back to the caller. This method
            // neither reads nor changes them.
            return dal.GetListPage(PageSize, PageIndex, strWhere, ref _zs, ref _datacount);
        }

        #endregion
    }
}
