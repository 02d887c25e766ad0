/*
 * Business-logic wrapper for build-task records. Each method forwards to one data-access instance.
 * GetModelByCache first looks in a shared cache, and GetModelList converts each row of the
 * filtered result into a model.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 业务逻辑类xyc_BuildTask 的摘要说明。
	/// </summary>
	public class dorbefen_BuildTask
	{
		private readonly MelnoLia.DAL.dorbefen_BuildTask dal=new MelnoLia.DAL.dorbefen_BuildTask();
		public dorbefen_BuildTask()
		{}
		#region  BasicMethod

		/// <summary>
		/// 数据库最大ID
		/// </summary>
		public int GetMaxId()
		{
		// The result comes straight from the data layer; this method adds no locking or caching.
		return dal.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int bt_ID)
		{
			return dal.Exists(bt_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_BuildTask model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_BuildTask model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int bt_ID)
		{
			
			dal.Delete(bt_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_BuildTask GetModel(int bt_ID)
		{
			
			return dal.GetModel(bt_ID);
		}

		/// <summary>
		/// 得到一个对象实体（缓存）
		/// </summary>
		public MelnoLia.Model.dorbefen_BuildTask GetModelByCache(int bt_ID)
		{
			
			// Key is the type name plus id, e.g. id 4 gives "dorbefen_BuildTaskModel-4".
			string CacheKey = "dorbefen_BuildTaskModel-" + bt_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			// Only a cache miss goes to the database; hits skip the load.
			if (objModel == null)
			{
				try
				{
					// Exceptions here are caught by the empty handler below, so a failing load
					// yields a null result instead of an error.
					objModel = dal.GetModel(bt_ID);
					// Nulls are not stored, so ids with no record query the database every time.
					if (objModel != null)
					{
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						// For example, a ModelCache of 15 sets the entry to expire fifteen minutes
						// after it was stored.
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (MelnoLia.Model.dorbefen_BuildTask)objModel;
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
		public List<MelnoLia.Model.dorbefen_BuildTask> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_BuildTask> modelList = new List<MelnoLia.Model.dorbefen_BuildTask>();
			// Reads only the first table of the result; zero rows returns an empty list, never
			// null.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_BuildTask model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_BuildTask();
					// Each optional numeric or date column is parsed only when non-empty; a NULL
					// gives "" and leaves the model default.
					if(ds.Tables[0].Rows[n]["bt_ID"].ToString()!="")
					{
						model.bt_ID=int.Parse(ds.Tables[0].Rows[n]["bt_ID"].ToString());
					}
					// bt_Gid, bt_Body, bt_Body_Act and bt_Refer are taken as text, NULL becoming
					// "".
					model.bt_Gid=ds.Tables[0].Rows[n]["bt_Gid"].ToString();
					model.bt_Body=ds.Tables[0].Rows[n]["bt_Body"].ToString();
					if(ds.Tables[0].Rows[n]["bt_Body_Id"].ToString()!="")
					{
						model.bt_Body_Id=int.Parse(ds.Tables[0].Rows[n]["bt_Body_Id"].ToString());
					}
					model.bt_Body_Act=ds.Tables[0].Rows[n]["bt_Body_Act"].ToString();
					if(ds.Tables[0].Rows[n]["bt_State"].ToString()!="")
					{
						model.bt_State=int.Parse(ds.Tables[0].Rows[n]["bt_State"].ToString());
					}
					model.bt_Refer=ds.Tables[0].Rows[n]["bt_Refer"].ToString();
					if(ds.Tables[0].Rows[n]["bt_AddTime"].ToString()!="")
					{
						// DateTime.Parse uses the current culture, so the stored text must match
						// it or the whole call throws.
						model.bt_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["bt_AddTime"].ToString());
					}
					if(ds.Tables[0].Rows[n]["bt_FulTime"].ToString()!="")
					{
						model.bt_FulTime=DateTime.Parse(ds.Tables[0].Rows[n]["bt_FulTime"].ToString());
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
			// Passes an empty filter through GetList.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
