/*
 * Business-layer wrapper for user log records. Most methods forward to the matching data-access
 * method on one shared instance. GetModelByCache puts a memory cache in front of GetModel, and
 * GetModelList turns the DataSet from GetList into typed models.
 */
using System;
using System.Data;
using System.Collections.Generic;
using UsersCenter.Model;
namespace UsersCenter.BLL
{
	/// <summary>
	/// dorbefen_UsersLog
	/// </summary>
	public class dorbefen_UsersLog
	{
		/// <summary>
		/// Each business object gets its own data-access instance. The data-access class holds no
		/// fields, so reusing it across calls carries no state.
		/// </summary>
		private readonly UsersCenter.DAL.dorbefen_UsersLog dal=new UsersCenter.DAL.dorbefen_UsersLog();
		public dorbefen_UsersLog()
		{}
		#region  Method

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
		public bool Exists(int ul_ID)
		{
			return dal.Exists(ul_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(UsersCenter.Model.dorbefen_UsersLog model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(UsersCenter.Model.dorbefen_UsersLog model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ul_ID)
		{
			
			dal.Delete(ul_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public UsersCenter.Model.dorbefen_UsersLog GetModel(int ul_ID)
		{
			
			return dal.GetModel(ul_ID);
		}

		/// <summary>
		/// 得到一个对象实体，带缓存
		/// </summary>
		public UsersCenter.Model.dorbefen_UsersLog GetModelByCache(int ul_ID)
		{
			
			// The cache key is per record, so id 5 gives "dorbefen_UsersLogModel-5". A null result
			// is never stored, so a missing id goes to the database on every call.
			string CacheKey = "dorbefen_UsersLogModel-" + ul_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(ul_ID);
					if (objModel != null)
					{
						// The entry's expiry time is ModelCache minutes after the load, with
						// ModelCache read from configuration; a setting of 30 keeps it until half
						// an hour after the load. TimeSpan.Zero is passed as the last argument.
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (UsersCenter.Model.dorbefen_UsersLog)objModel;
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
		public List<UsersCenter.Model.dorbefen_UsersLog> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<UsersCenter.Model.dorbefen_UsersLog> modelList = new List<UsersCenter.Model.dorbefen_UsersLog>();
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				UsersCenter.Model.dorbefen_UsersLog model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new UsersCenter.Model.dorbefen_UsersLog();
					// DBNull converts to an empty string, so a NULL number or date column leaves
					// its nullable property unset instead of reaching the parser. The text columns
					// below get an empty string for NULL.
					if(ds.Tables[0].Rows[n]["ul_ID"].ToString()!="")
					{
						model.ul_ID=int.Parse(ds.Tables[0].Rows[n]["ul_ID"].ToString());
					}
					if(ds.Tables[0].Rows[n]["ul_Uid"].ToString()!="")
					{
						model.ul_Uid=int.Parse(ds.Tables[0].Rows[n]["ul_Uid"].ToString());
					}
					model.ul_Con=ds.Tables[0].Rows[n]["ul_Con"].ToString();
					model.ul_Url=ds.Tables[0].Rows[n]["ul_Url"].ToString();
					model.ul_Type=ds.Tables[0].Rows[n]["ul_Type"].ToString();
					if(ds.Tables[0].Rows[n]["ul_AddTime"].ToString()!="")
					{
						model.ul_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["ul_AddTime"].ToString());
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
			// An empty filter makes GetList add no where clause, so every row is returned.
			return GetList("");
		}

		#endregion  Method
	}
}
