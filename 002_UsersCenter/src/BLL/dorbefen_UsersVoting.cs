/*
 * Business layer for voting records that hands each create, read, update, delete and existence
 * check to the data-access class of the same name held in dal. It adds two steps of its own:
 * GetModelByCache keeps single records in a shared cache keyed by ID, and GetModelList turns the
 * DataSet from the data layer into typed models.
 */
using System;
using System.Data;
using System.Collections.Generic;
using UsersCenter.Model;
using MelnoLia.Utility;
namespace UsersCenter.BLL
{
	/// <summary>
	/// 业务逻辑类xyc_UsersVoting 的摘要说明。
	/// </summary>
	public class dorbefen_UsersVoting
	{
		/// <summary>
		/// The data-access class declares no fields, so every call made through this instance goes
		/// straight to the database.
		/// </summary>
		private readonly UsersCenter.DAL.dorbefen_UsersVoting dal=new UsersCenter.DAL.dorbefen_UsersVoting();
		public dorbefen_UsersVoting()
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
		public bool Exists(int uv_ID)
		{
			return dal.Exists(uv_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(UsersCenter.Model.dorbefen_UsersVoting model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(UsersCenter.Model.dorbefen_UsersVoting model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int uv_ID)
		{
			
			dal.Delete(uv_ID);
		}
		

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public UsersCenter.Model.dorbefen_UsersVoting GetModel(int uv_ID)
		{
			
			return dal.GetModel(uv_ID);
		}

		/// <summary>
		/// 得到一个对象实体，带缓存
		/// </summary>
		public UsersCenter.Model.dorbefen_UsersVoting GetModelByCache(int uv_ID)
		{
			
			// Key example: ID 42 gives "dorbefen_UsersVotingModel-42"; any other code that reads
			// or clears this entry must build the key the same way.
			string CacheKey = "dorbefen_UsersVotingModel-" + uv_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// Any exception from loading or caching is discarded: the method then returns null
				// if the load failed, or the loaded model if only the cache write failed.
				try
				{
					objModel = dal.GetModel(uv_ID);
					// A null result for an ID with no row is never stored, so lookups of missing
					// IDs reach the database on every call.
					if (objModel != null)
					{
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						// The entry expires ModelCache minutes from now, and that minute count is
						// read from configuration again on each miss.
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (UsersCenter.Model.dorbefen_UsersVoting)objModel;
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
		public List<UsersCenter.Model.dorbefen_UsersVoting> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<UsersCenter.Model.dorbefen_UsersVoting> modelList = new List<UsersCenter.Model.dorbefen_UsersVoting>();
			// Only the first table is read; an empty table yields an empty list, not null.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				UsersCenter.Model.dorbefen_UsersVoting model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new UsersCenter.Model.dorbefen_UsersVoting();
					// DBNull.ToString() returns "", so a NULL column leaves the property at the
					// model's default instead of failing in int.Parse or DateTime.Parse.
					if(ds.Tables[0].Rows[n]["uv_ID"].ToString()!="")
					{
						model.uv_ID=int.Parse(ds.Tables[0].Rows[n]["uv_ID"].ToString());
					}
					model.uv_Item_Name=ds.Tables[0].Rows[n]["uv_Item_Name"].ToString();
					model.uv_Con=ds.Tables[0].Rows[n]["uv_Con"].ToString();
					if(ds.Tables[0].Rows[n]["uv_Uid"].ToString()!="")
					{
						model.uv_Uid=int.Parse(ds.Tables[0].Rows[n]["uv_Uid"].ToString());
					}
					if(ds.Tables[0].Rows[n]["uv_StartTime"].ToString()!="")
					{
						model.uv_StartTime=DateTime.Parse(ds.Tables[0].Rows[n]["uv_StartTime"].ToString());
					}
					if(ds.Tables[0].Rows[n]["uv_EndTime"].ToString()!="")
					{
						model.uv_EndTime=DateTime.Parse(ds.Tables[0].Rows[n]["uv_EndTime"].ToString());
					}
					if(ds.Tables[0].Rows[n]["uv_State"].ToString()!="")
					{
						model.uv_State=int.Parse(ds.Tables[0].Rows[n]["uv_State"].ToString());
					}
					if(ds.Tables[0].Rows[n]["uv_IsComment"].ToString()!="")
					{
						model.uv_IsComment=int.Parse(ds.Tables[0].Rows[n]["uv_IsComment"].ToString());
					}
					if(ds.Tables[0].Rows[n]["uv_AddTime"].ToString()!="")
					{
						model.uv_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["uv_AddTime"].ToString());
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
			// An empty condition makes the data layer omit the where clause, so every row is
			// returned.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
