/*
 * Business-layer class for ask detail records. CRUD calls and GetList pass through to a private
 * DAL object of the same name. GetModelByCache caches a single record by ID for a configured
 * number of minutes. GetModelList maps each row of the DAL's DataSet onto a model, parsing numeric
 * and date columns only when the cell is not blank.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 问政详细BLL层
	/// </summary>
	public class dorbefen_Ask_Top
	{
		/// <summary>
		/// This DAL instance belongs to the BLL object and serves every method in the class.
		/// </summary>
		private readonly MelnoLia.DAL.dorbefen_Ask_Top dal=new MelnoLia.DAL.dorbefen_Ask_Top();
		public dorbefen_Ask_Top()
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
		public bool Exists(int ask_Top_ID)
		{
			return dal.Exists(ask_Top_ID);
		}

		/// <summary>
		/// 增加一条数据(实体类)
		/// </summary>
		public int  Add(MelnoLia.Model.dorbefen_Ask_Top model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据(实体参数)
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_Ask_Top model)
		{
			dal.Update(model);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int ask_Top_ID)
        {
			
			dal.Delete(ask_Top_ID);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Ask_Top GetModel(int ask_Top_ID)
		{
			
			return dal.GetModel(ask_Top_ID);
		}

		/// <summary>
		/// 得到一个对象实体，需要缓存。
		/// </summary>
		public MelnoLia.Model.dorbefen_Ask_Top GetModelByCache(int ask_Top_ID)
		{
			
			// For example, record 7 is cached under "dorbefen_Ask_TopModel-7". Other callers with
			// the same ID share that entry until it expires.
			string CacheKey = "dorbefen_Ask_TopModel-" + ask_Top_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(ask_Top_ID);
					if (objModel != null)
					{
						// The entry expires at a fixed time, now plus the configured minutes.
						// TimeSpan.Zero is given for the sliding window, so reads do not extend
						// the entry.
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// A null from the DAL is never cached, so a missing ID reaches the database again on
			// every call.
			return (MelnoLia.Model.dorbefen_Ask_Top)objModel;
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
		public List<MelnoLia.Model.dorbefen_Ask_Top> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_Ask_Top> modelList = new List<MelnoLia.Model.dorbefen_Ask_Top>();
			// Tables[0] must exist in the DAL's result. A table with no rows gives an empty list.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_Ask_Top model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_Ask_Top();
					// ToString() on a database null gives "". Such cells are skipped, so the int
					// and DateTime fields keep their model defaults.
					if (ds.Tables[0].Rows[n]["ask_Top_ID"].ToString() != "")
					{
						model.ask_Top_ID = int.Parse(ds.Tables[0].Rows[n]["ask_Top_ID"].ToString());
					}
					model.ask_Top_Title = ds.Tables[0].Rows[n]["ask_Top_Title"].ToString();
					model.ask_Top_Con = ds.Tables[0].Rows[n]["ask_Top_Con"].ToString();
					model.ask_Author = ds.Tables[0].Rows[n]["ask_Author"].ToString();
					if (ds.Tables[0].Rows[n]["ask_Pv"].ToString() != "")
					{
						// int.Parse throws on text that is not a whole number in range. The
						// exception ends the whole call, and the rows already mapped are lost.
						model.ask_Pv = int.Parse(ds.Tables[0].Rows[n]["ask_Pv"].ToString());
					}
					if (ds.Tables[0].Rows[n]["ask_State"].ToString() != "")
					{
						model.ask_State = int.Parse(ds.Tables[0].Rows[n]["ask_State"].ToString());
					}
					if (ds.Tables[0].Rows[n]["ask_Int"].ToString() != "")
					{
						model.ask_Int = int.Parse(ds.Tables[0].Rows[n]["ask_Int"].ToString());
					}
					if (ds.Tables[0].Rows[n]["ask_Cla_Id"].ToString() != "")
					{
						model.ask_Cla_Id = int.Parse(ds.Tables[0].Rows[n]["ask_Cla_Id"].ToString());
					}
					if (ds.Tables[0].Rows[n]["ask_Ar"].ToString() != "")
					{
						model.ask_Ar = int.Parse(ds.Tables[0].Rows[n]["ask_Ar"].ToString());
					}
					// Text columns like this one are copied even when blank, so a null cell
					// becomes an empty string.
					model.ask_Cip = ds.Tables[0].Rows[n]["ask_Cip"].ToString();
					if (ds.Tables[0].Rows[n]["ask_Top_AddTime"].ToString() != "")
					{
						// DateTime.Parse reads the cell text with the current culture's rules.
						model.ask_Top_AddTime = DateTime.Parse(ds.Tables[0].Rows[n]["ask_Top_AddTime"].ToString());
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
			// Calls this class's own GetList with an empty condition. The DAL decides how an empty
			// filter is applied.
			return GetList("");
		}


		#endregion  BasicMethod
	}
}
