/*
 * Passes permission records between callers and a private data-access object. It caches single
 * records for a configured number of minutes and maps list queries into typed models, parsing
 * numeric and date columns from text. Updates and deletes do not clear cached copies, so
 * GetModelByCache can return a permission as it was until its entry expires.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 权限表
	/// </summary>
	public class dorbefen_Permissions
	{
		/// <summary>
		/// The data-access object that all methods in this instance share.
		/// </summary>
		private readonly MelnoLia.DAL.dorbefen_Permissions dal=new MelnoLia.DAL.dorbefen_Permissions();
		public dorbefen_Permissions()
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
		public bool Exists(int per_ID)
		{
			return dal.Exists(per_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_Permissions model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_Permissions model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int per_ID)
		{
			
			dal.Delete(per_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Permissions GetModel(int per_ID)
		{
			
			return dal.GetModel(per_ID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Model.dorbefen_Permissions GetModelByCache(int per_ID)
		{
			
			// The key carries the id, so permission 5 is cached as "dorbefen_PermissionsModel-5".
			string CacheKey = "dorbefen_PermissionsModel-" + per_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// Failures are swallowed. A failed load returns null, and a failed cache write
				// still returns the loaded model.
				try
				{
					objModel = dal.GetModel(per_ID);
					// Nothing is cached for an absent id, so each such call goes to the database.
					if (objModel != null)
					{
						// The entry lives for the configured number of minutes from the time it
						// was loaded, with no sliding renewal.
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
            
			return (MelnoLia.Model.dorbefen_Permissions)objModel;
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
		public List<MelnoLia.Model.dorbefen_Permissions> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_Permissions> modelList = new List<MelnoLia.Model.dorbefen_Permissions>();
			// Only the first table is used; zero rows returns an empty list.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_Permissions model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_Permissions();
					// A database null arrives as an empty string and leaves the default in place;
					// other values must be valid integers.
					if(ds.Tables[0].Rows[n]["per_ID"].ToString()!="")
					{
						model.per_ID=int.Parse(ds.Tables[0].Rows[n]["per_ID"].ToString());
					}
					// per_Name and per_Sign are copied as text, and a null becomes an empty
					// string.
					model.per_Name=ds.Tables[0].Rows[n]["per_Name"].ToString();
					model.per_Sign=ds.Tables[0].Rows[n]["per_Sign"].ToString();
					if(ds.Tables[0].Rows[n]["per_Cid"].ToString()!="")
					{
						model.per_Cid=int.Parse(ds.Tables[0].Rows[n]["per_Cid"].ToString());
					}
					if(ds.Tables[0].Rows[n]["per_AddTime"].ToString()!="")
					{
						model.per_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["per_AddTime"].ToString());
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
