/*
 * Business-logic wrapper for lor_ records. All basic operations delegate to a single data-access
 * instance. GetModelByCache puts found records in a shared cache for a configured number of
 * minutes, and GetModelList converts each result row into a model.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 业务逻辑类xyc_Lore 的摘要说明。
	/// </summary>
	public class dorbefen_Lore
	{
		private readonly MelnoLia.DAL.dorbefen_Lore dal=new MelnoLia.DAL.dorbefen_Lore();
		public dorbefen_Lore()
		{}
		#region  BasicMethod

		/// <summary>
		/// 数据库最大ID
		/// </summary>
		public int GetMaxId()
		{
		return dal.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int lor_ID)
		{
			return dal.Exists(lor_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_Lore model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_Lore model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int lor_ID)
		{
			
			dal.Delete(lor_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Lore GetModel(int lor_ID)
		{
			
			return dal.GetModel(lor_ID);
		}

		/// <summary>
		/// 得到一个对象实体（缓存）
		/// </summary>
		public MelnoLia.Model.dorbefen_Lore GetModelByCache(int lor_ID)
		{
			
			// Key is the type name plus id, e.g. id 5 gives "dorbefen_LoreModel-5".
			string CacheKey = "dorbefen_LoreModel-" + lor_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			// The database is read only when the cache has no entry.
			if (objModel == null)
			{
				// Exceptions are swallowed, so callers see null rather than an error.
				try
				{
					objModel = dal.GetModel(lor_ID);
					// Not-found records skip caching, so repeated lookups of missing ids always
					// query.
					if (objModel != null)
					{
						// For example, a setting of 60 keeps the entry for an hour from now.
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (MelnoLia.Model.dorbefen_Lore)objModel;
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
		public List<MelnoLia.Model.dorbefen_Lore> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_Lore> modelList = new List<MelnoLia.Model.dorbefen_Lore>();
			// Only the first table of the returned set is used.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_Lore model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_Lore();
					// Only an empty string (a NULL column) skips parsing; any other text must be
					// an integer.
					if(ds.Tables[0].Rows[n]["lor_ID"].ToString()!="")
					{
						model.lor_ID=int.Parse(ds.Tables[0].Rows[n]["lor_ID"].ToString());
					}
					// Three text columns are copied directly, NULL turning into "".
					model.lor_Url=ds.Tables[0].Rows[n]["lor_Url"].ToString();
					model.lor_Con=ds.Tables[0].Rows[n]["lor_Con"].ToString();
					model.lor_TarGet=ds.Tables[0].Rows[n]["lor_TarGet"].ToString();
					if(ds.Tables[0].Rows[n]["lor_AddTime"].ToString()!="")
					{
						// Parsed with current culture settings.
						model.lor_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["lor_AddTime"].ToString());
					}
					modelList.Add(model);
				}
			}
			// Never null; empty when no rows matched.
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Delegates with an empty filter.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
