/*
 * Passes build-task records between callers and one private data-access object. It adds a cache
 * for single-record reads that expires after a configured number of minutes, and row-by-row
 * mapping of query results into typed models. Writes bypass the cache, so a model read through
 * GetModelByCache may lag behind the database until its entry times out.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 渲染任务
	/// </summary>
	public class dorbefen_BuildTask
	{
		/// <summary>
		/// The single data-access object that all methods of this instance share.
		/// </summary>
		private readonly MelnoLia.DAL.dorbefen_BuildTask dal=new MelnoLia.DAL.dorbefen_BuildTask();
		public dorbefen_BuildTask()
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
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Model.dorbefen_BuildTask GetModelByCache(int bt_ID)
		{
			
			// One cache entry per id: id 7 maps to "dorbefen_BuildTaskModel-7".
			string CacheKey = "dorbefen_BuildTaskModel-" + bt_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// Exceptions are swallowed here. A failed load yields null, and a failed cache
				// write still returns the loaded model.
				try
				{
					objModel = dal.GetModel(bt_ID);
					// Missing rows are never cached, so repeated lookups of an absent id each
					// reach the database.
					if (objModel != null)
					{
						// The configured minutes set a fixed lifetime counted from the load, with
						// no sliding renewal. A value of 10 drops the entry ten minutes after it
						// was stored.
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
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
			// Only the first table is read. An empty result gives an empty list.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_BuildTask model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_BuildTask();
					// An empty string means a database null here, and the property keeps its
					// default; any other text must parse as an integer or int.Parse throws.
					if(ds.Tables[0].Rows[n]["bt_ID"].ToString()!="")
					{
						model.bt_ID=int.Parse(ds.Tables[0].Rows[n]["bt_ID"].ToString());
					}
					// String columns such as bt_Gid and bt_Body are copied as they are, with a
					// database null becoming an empty string.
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
						// bt_AddTime and bt_FulTime are checked separately, so a row with no
						// bt_FulTime still gets its bt_AddTime, and the missing one keeps its
						// default.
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
			// Same as GetList with an empty filter string.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
