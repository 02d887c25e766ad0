/*
 * Passes single-page records between callers and a private data-access object. Beyond the standard
 * record methods, it offers a lookup of a template path by id, a timed cache for single records,
 * mapping of list results into typed models, and a paged query that also reports two counts.
 * Writes bypass the cache, so a cached page can be out of date until its entry expires.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 单页面
	/// </summary>
	public class dorbefen_SinglePage
	{
		/// <summary>
		/// All data access in this instance goes through this one object.
		/// </summary>
		private readonly MelnoLia.DAL.dorbefen_SinglePage dal=new MelnoLia.DAL.dorbefen_SinglePage();
		public dorbefen_SinglePage()
		{}
		#region  BasicMethod

        public void UpViews(int id)
		{
		}
        #region 根据id获取所在项目的渲染目录
        /// <summary>
        /// Passes the id to the data layer and returns its string unchanged.
        /// </summary>
        public string GetTemPathById(int id)
        {
           return  dal.GetTemPathById(id);
        }
        #endregion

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
		public bool Exists(int sp_ID)
		{
			return dal.Exists(sp_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_SinglePage model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_SinglePage model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int sp_ID)
		{
			
			dal.Delete(sp_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_SinglePage GetModel(int sp_ID)
		{
			
			return dal.GetModel(sp_ID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Model.dorbefen_SinglePage GetModelByCache(int sp_ID)
		{
			
			// Builds one entry per id; page 8 is cached as "dorbefen_SinglePageModel-8".
			string CacheKey = "dorbefen_SinglePageModel-" + sp_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// Any exception is discarded. A failed load yields null, and a failed cache write
				// still returns the loaded page.
				try
				{
					objModel = dal.GetModel(sp_ID);
					// A null result is not stored, so a missing page is queried again on every
					// call.
					if (objModel != null)
					{
						// The entry expires a fixed number of minutes after loading; TimeSpan.Zero
						// means reading it does not extend its life.
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
            
			return (MelnoLia.Model.dorbefen_SinglePage)objModel;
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
		public List<MelnoLia.Model.dorbefen_SinglePage> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_SinglePage> modelList = new List<MelnoLia.Model.dorbefen_SinglePage>();
			// Reads the first table only; with no rows an empty list is returned.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_SinglePage model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_SinglePage();
					// An empty string here means a database null, and the property keeps its
					// default; other text must parse as an integer.
					if(ds.Tables[0].Rows[n]["sp_ID"].ToString()!="")
					{
						model.sp_ID=int.Parse(ds.Tables[0].Rows[n]["sp_ID"].ToString());
					}
					// The title, content and SEO fields are copied as text, with a null becoming
					// an empty string.
					model.sp_Title=ds.Tables[0].Rows[n]["sp_Title"].ToString();
					model.sp_Con=ds.Tables[0].Rows[n]["sp_Con"].ToString();
					model.sp_Seo_Keywords=ds.Tables[0].Rows[n]["sp_Seo_Keywords"].ToString();
					model.sp_Seo_Description=ds.Tables[0].Rows[n]["sp_Seo_Description"].ToString();
					// CustomClassId is mapped the same way as the other integers, skipped when
					// empty and parsed otherwise.
					if(ds.Tables[0].Rows[n]["CustomClassId"].ToString()!="")
					{
						model.CustomClassId=int.Parse(ds.Tables[0].Rows[n]["CustomClassId"].ToString());
					}
					if(ds.Tables[0].Rows[n]["sp_AddTime"].ToString()!="")
					{
						model.sp_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["sp_AddTime"].ToString());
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
			// Calls GetList with an empty filter string.
			return GetList("");
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListPage(int PageSize,int PageIndex, string strWhere,out int _zs,out int _datacount)
		{
		    // A variable passed by ref must be assigned first, so both outputs start at 0.
		    // Whatever the data layer writes into them is what the caller receives through the out
		    // parameters.
		    _zs = 0;
		    _datacount = 0;
		    // PageSize, PageIndex and strWhere are passed through unchanged, and the DataSet from
		    // the data layer is returned as it is.
		    return dal.GetListPage( PageSize, PageIndex, strWhere, ref _zs,ref _datacount);
		}

		#endregion  BasicMethod
	}
}
