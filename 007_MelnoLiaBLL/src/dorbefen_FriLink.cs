/*
 * Business-logic layer for link records. It forwards create, read, update, delete and existence
 * checks to a data-access object and adds a read-through cache for single records. It also maps
 * query rows into model objects, with fri_Sort as an integer and fri_AddTime as a date.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 业务逻辑类xyc_FriLink 的摘要说明。
	/// </summary>
	public class dorbefen_FriLink
	{
		/// <summary>
		/// One instance per business object, used by every method.
		/// </summary>
		private readonly MelnoLia.DAL.dorbefen_FriLink dal=new MelnoLia.DAL.dorbefen_FriLink();
		public dorbefen_FriLink()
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
		public bool Exists(int fri_ID)
		{
			return dal.Exists(fri_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_FriLink model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_FriLink model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int fri_ID)
		{
			
			dal.Delete(fri_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_FriLink GetModel(int fri_ID)
		{
			
			return dal.GetModel(fri_ID);
		}

		/// <summary>
		/// 得到一个对象实体（缓存）
		/// </summary>
		public MelnoLia.Model.dorbefen_FriLink GetModelByCache(int fri_ID)
		{
			
			// Key is the type name plus id, e.g. id 7 gives "dorbefen_FriLinkModel-7".
			string CacheKey = "dorbefen_FriLinkModel-" + fri_ID;
			// A cache hit returns at once; only a miss reaches the data layer.
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// Any exception in loading or caching is caught and discarded, leaving a null
				// result when the load itself failed.
				try
				{
					objModel = dal.GetModel(fri_ID);
					if (objModel != null)
					{
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						// With a ModelCache of 20, the entry is set to expire twenty minutes after
						// this call.
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (MelnoLia.Model.dorbefen_FriLink)objModel;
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
		public List<MelnoLia.Model.dorbefen_FriLink> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_FriLink> modelList = new List<MelnoLia.Model.dorbefen_FriLink>();
			// An empty result gives an empty list.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_FriLink model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_FriLink();
					if(ds.Tables[0].Rows[n]["fri_ID"].ToString()!="")
					{
						model.fri_ID=int.Parse(ds.Tables[0].Rows[n]["fri_ID"].ToString());
					}
					// fri_Url through fri_UnLock are kept as text, with NULL becoming an empty
					// string.
					model.fri_Url=ds.Tables[0].Rows[n]["fri_Url"].ToString();
					model.fri_SiteName=ds.Tables[0].Rows[n]["fri_SiteName"].ToString();
					model.fri_Images=ds.Tables[0].Rows[n]["fri_Images"].ToString();
					model.fri_UnLock=ds.Tables[0].Rows[n]["fri_UnLock"].ToString();
					// Parsed only when present; otherwise fri_Sort keeps its default.
					if(ds.Tables[0].Rows[n]["fri_Sort"].ToString()!="")
					{
						model.fri_Sort=int.Parse(ds.Tables[0].Rows[n]["fri_Sort"].ToString());
					}
					if(ds.Tables[0].Rows[n]["fri_AddTime"].ToString()!="")
					{
						// Parsed with the current culture; text in another format throws out of
						// the whole method.
						model.fri_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["fri_AddTime"].ToString());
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
			// Same as GetList with an empty filter.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
