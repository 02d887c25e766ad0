/*
 * Passes order-line records between callers and a private data-access object. It adds a timed
 * cache for single lookups and turns list results into typed models. Of the key-like columns, only
 * ordb_ID is parsed as a number; ordb_Key_Id and ordb_Lrd_Gid stay text. Writes do not touch the
 * cache.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 订单项表
	/// </summary>
	public class dorbefen_Order_Bill
	{
		/// <summary>
		/// Every method of this instance works through this one data-access object.
		/// </summary>
		private readonly MelnoLia.DAL.dorbefen_Order_Bill dal=new MelnoLia.DAL.dorbefen_Order_Bill();
		public dorbefen_Order_Bill()
		{}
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
		public bool Exists(int ordb_ID)
		{
			return dal.Exists(ordb_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_Order_Bill model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_Order_Bill model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ordb_ID)
		{
			
			dal.Delete(ordb_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Order_Bill GetModel(int ordb_ID)
		{
			
			return dal.GetModel(ordb_ID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Model.dorbefen_Order_Bill GetModelByCache(int ordb_ID)
		{
			
			// Each id gets its own entry; id 3 is stored as "dorbefen_Order_BillModel-3".
			string CacheKey = "dorbefen_Order_BillModel-" + ordb_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// Exceptions are dropped, so the caller receives null if loading failed, or the
				// loaded model if only caching failed.
				try
				{
					objModel = dal.GetModel(ordb_ID);
					// Ids with no row are not cached and reach the database on every call.
					if (objModel != null)
					{
						// The expiry is set once at load time, now plus the configured minutes,
						// and reading the entry does not extend it.
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
            
			return (MelnoLia.Model.dorbefen_Order_Bill)objModel;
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
		public List<MelnoLia.Model.dorbefen_Order_Bill> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_Order_Bill> modelList = new List<MelnoLia.Model.dorbefen_Order_Bill>();
			// Reads the first table; an empty result returns an empty list.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_Order_Bill model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_Order_Bill();
					if(ds.Tables[0].Rows[n]["ordb_ID"].ToString()!="")
					{
						model.ordb_ID=int.Parse(ds.Tables[0].Rows[n]["ordb_ID"].ToString());
					}
					// ordb_Key_Id is a text property, so it is copied without parsing; a null
					// becomes an empty string.
					model.ordb_Key_Id=ds.Tables[0].Rows[n]["ordb_Key_Id"].ToString();
					model.ordb_Key_Name=ds.Tables[0].Rows[n]["ordb_Key_Name"].ToString();
					// A quantity that is empty (database null) keeps its default; any other text
					// must parse as an integer.
					if(ds.Tables[0].Rows[n]["ordb_Pcs"].ToString()!="")
					{
						model.ordb_Pcs=int.Parse(ds.Tables[0].Rows[n]["ordb_Pcs"].ToString());
					}
					model.ordb_Lrd_Gid=ds.Tables[0].Rows[n]["ordb_Lrd_Gid"].ToString();
					if(ds.Tables[0].Rows[n]["ordb_AddTime"].ToString()!="")
					{
						model.ordb_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["ordb_AddTime"].ToString());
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

		#endregion  BasicMethod
	}
}
