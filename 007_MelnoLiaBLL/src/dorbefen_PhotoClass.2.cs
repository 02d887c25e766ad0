/*
 * Business-layer class for dorbefen_PhotoClass records that passes nearly every call straight to
 * the matching data-layer object, including the lookups of file name, class id and template by
 * record id. GetModelByCache places a keyed DataCache entry in front of GetModel. GetModelList
 * maps the rows of the first table from GetList onto new model objects, parsing integer and date
 * columns from text. GetListPage hands its page arguments and two by-reference counters to the
 * data layer.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
using MelnoLia.Utility;
namespace MelnoLia.BLL
{
    /// <summary>
    /// 业务逻辑类xyc_PhotoClass 的摘要说明。
    /// </summary>
    public class dorbefen_PhotoClass
    {
        /// <summary>
        /// The single data-layer object that every method here calls; the class has no other state.
        /// </summary>
        private readonly MelnoLia.DAL.dorbefen_PhotoClass dal = new MelnoLia.DAL.dorbefen_PhotoClass();
        public dorbefen_PhotoClass()
        { }

        #region BasicMethod


        /// <summary>
        /// 根据文档id得到静态文件名
        /// </summary>
        /// <param name="id">文档id</param>
        public string GetHtmlFileById(int id)
        {
            return dal.GetHtmlFileById(id);
        }

        /// <summary>
        /// 根据文档id得到所属栏目id
        /// </summary>
        /// <param name="id">文档id</param>
        public string GetCustomClassIdById(int id)
        {
            // The class id comes back from the data layer as a string and is not parsed into an
            // int here.
            return dal.GetCustomClassIdById(id);
        }

        /// <summary>
        /// 根据文档id得到模板
        /// </summary>
        /// <param name="id">文档id</param>
        public string GetTemPathById(int id)
        {
            return dal.GetTemPathById(id);
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int pc_ID)
        {
            return dal.Exists(pc_ID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(MelnoLia.Model.dorbefen_PhotoClass model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(MelnoLia.Model.dorbefen_PhotoClass model)
        {
            // Neither Update nor Delete clears the "dorbefen_PhotoClassModel-" cache entry, so cached
            // reads can lag until expiry.
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int pc_ID)
        {

            dal.Delete(pc_ID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MelnoLia.Model.dorbefen_PhotoClass GetModel(int pc_ID)
        {

            // Reads straight from the data layer every time, bypassing the cache that
            // GetModelByCache fills.
            return dal.GetModel(pc_ID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public MelnoLia.Model.dorbefen_PhotoClass GetModelByCache(int pc_ID)
        {

            // For example, id 12 gives the key "dorbefen_PhotoClassModel-12". A failed load is
            // swallowed and returns null. Null is never stored, so a missing id always reaches the
            // data layer.
            string CacheKey = "dorbefen_PhotoClassModel-" + pc_ID;
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    // Runs only on a miss; an exception here is caught below, leaving objModel
                    // null.
                    objModel = dal.GetModel(pc_ID);
                    if (objModel != null)
                    {
                        // Minutes are read from the ModelCache setting on every miss, so a changed
                        // value affects only entries stored after the change.
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
                        MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (MelnoLia.Model.dorbefen_PhotoClass)objModel;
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
        public List<MelnoLia.Model.dorbefen_PhotoClass> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<MelnoLia.Model.dorbefen_PhotoClass> modelList = new List<MelnoLia.Model.dorbefen_PhotoClass>();
            // Only Tables[0] is read; zero rows give an empty list rather than null.
            int rowsCount = ds.Tables[0].Rows.Count;
            if (rowsCount > 0)
            {
                MelnoLia.Model.dorbefen_PhotoClass model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new MelnoLia.Model.dorbefen_PhotoClass();
                    // Null numeric and date columns convert to an empty string and are skipped,
                    // leaving the model's default; non-empty text that fails int.Parse or
                    // DateTime.Parse throws and ends the whole call.
                    if (ds.Tables[0].Rows[n]["pc_ID"].ToString() != "")
                    {
                        model.pc_ID = int.Parse(ds.Tables[0].Rows[n]["pc_ID"].ToString());
                    }
                    model.pc_Title = ds.Tables[0].Rows[n]["pc_Title"].ToString();
                    model.pc_Con = ds.Tables[0].Rows[n]["pc_Con"].ToString();
                    model.pc_Pic = ds.Tables[0].Rows[n]["pc_Pic"].ToString();
                    // Text columns are copied as they are, with a database null turning into an
                    // empty string.
                    model.pc_Pas_TiWen = ds.Tables[0].Rows[n]["pc_Pas_TiWen"].ToString();
                    model.pc_Pas_HuiDa = ds.Tables[0].Rows[n]["pc_Pas_HuiDa"].ToString();
                    if (ds.Tables[0].Rows[n]["pc_Uid"].ToString() != "")
                    {
                        model.pc_Uid = int.Parse(ds.Tables[0].Rows[n]["pc_Uid"].ToString());
                    }
                    model.pc_Ato = ds.Tables[0].Rows[n]["pc_Ato"].ToString();
                    if (ds.Tables[0].Rows[n]["CustomClassId"].ToString() != "")
                    {
                        model.CustomClassId = int.Parse(ds.Tables[0].Rows[n]["CustomClassId"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["pc_AddTime"].ToString() != "")
                    {
                        // Parsed with the current culture's date format.
                        model.pc_AddTime = DateTime.Parse(ds.Tables[0].Rows[n]["pc_AddTime"].ToString());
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
            // Forwards an empty condition to GetList; the rows it covers are chosen by the data
            // layer.
            return GetList("");
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListPage(int PageSize, int PageIndex, string strWhere, ref int _zs, ref int _datacount)
        {
            // Both counters are passed by ref so the data layer can write values back into the
            // caller's variables; their meaning is set by the data layer.
            return dal.GetListPage(PageSize, PageIndex, strWhere, ref _zs, ref _datacount);
        }
        #endregion  BasicMethod
    }
}
