/*
 * Business-layer access to records of the dorbefen_UsersMessaggio model, which carry a title,
 * content, sender, receiver, state and time. Basic calls pass straight through to the DAL class of
 * the same name. GetModelByCache puts a cache lookup in front of GetModel, and GetModelList
 * converts the DAL's DataSet row by row into model objects.
 */
using System;
using System.Data;
using System.Collections.Generic;
using UsersCenter.Model;
namespace UsersCenter.BLL
{
	/// <summary>
	/// dorbefen_UsersMessaggio
	/// </summary>
	public class dorbefen_UsersMessaggio
	{
		/// <summary>
		/// All methods share this one DAL instance, created when the BLL object is constructed.
		/// </summary>
		private readonly UsersCenter.DAL.dorbefen_UsersMessaggio dal=new UsersCenter.DAL.dorbefen_UsersMessaggio();
		public dorbefen_UsersMessaggio()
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
		public bool Exists(int m_ID)
		{
			return dal.Exists(m_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(UsersCenter.Model.dorbefen_UsersMessaggio model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(UsersCenter.Model.dorbefen_UsersMessaggio model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int m_ID)
		{
			
			dal.Delete(m_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public UsersCenter.Model.dorbefen_UsersMessaggio GetModel(int m_ID)
		{
			
			return dal.GetModel(m_ID);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public UsersCenter.Model.dorbefen_UsersMessaggio GetModelByCache(int m_ID)
        {
            
            // For id 3 the key is "dorbefen_UsersMessaggioModel-3". The prefix separates these
            // entries from those of the other entity classes that use the same cache.
            string CacheKey = "dorbefen_UsersMessaggioModel-" + m_ID;
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    // The database is only queried on a cache miss. A null result is not cached,
                    // and an exception leaves objModel null because the catch discards it.
                    objModel = dal.GetModel(m_ID);
                    if (objModel != null)
                    {
                        // The setting gives minutes; a value of 10 would make the entry expire ten
                        // minutes after it was stored.
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
                        MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            // Returns null when nothing was cached and the load found nothing or failed.
            return (UsersCenter.Model.dorbefen_UsersMessaggio)objModel;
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
		public List<UsersCenter.Model.dorbefen_UsersMessaggio> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<UsersCenter.Model.dorbefen_UsersMessaggio> modelList = new List<UsersCenter.Model.dorbefen_UsersMessaggio>();
			// Reads only the first table of the DataSet. When it has no rows the list is returned
			// empty.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				UsersCenter.Model.dorbefen_UsersMessaggio model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new UsersCenter.Model.dorbefen_UsersMessaggio();
					// Each numeric or date column is parsed only when its text is non-empty, so
					// NULLs leave defaults. Non-empty text that is not a valid integer or date
					// throws.
					if(ds.Tables[0].Rows[n]["m_ID"].ToString()!="")
					{
						model.m_ID=int.Parse(ds.Tables[0].Rows[n]["m_ID"].ToString());
					}
					// m_Title and m_Con are assigned as text directly, so NULL values there become
					// empty strings.
					model.m_Title=ds.Tables[0].Rows[n]["m_Title"].ToString();
					model.m_Con=ds.Tables[0].Rows[n]["m_Con"].ToString();
					if(ds.Tables[0].Rows[n]["m_Send_Uid"].ToString()!="")
					{
						model.m_Send_Uid=int.Parse(ds.Tables[0].Rows[n]["m_Send_Uid"].ToString());
					}
					if(ds.Tables[0].Rows[n]["m_Post_Uid"].ToString()!="")
					{
						model.m_Post_Uid=int.Parse(ds.Tables[0].Rows[n]["m_Post_Uid"].ToString());
					}
					if(ds.Tables[0].Rows[n]["m_State"].ToString()!="")
					{
						model.m_State=int.Parse(ds.Tables[0].Rows[n]["m_State"].ToString());
					}
					if(ds.Tables[0].Rows[n]["m_AddTime"].ToString()!="")
					{
						model.m_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["m_AddTime"].ToString());
					}
					// Each row adds one model, so the list keeps the row order of the DataSet.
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
			// Calls GetList with an empty string, so no caller filter is supplied.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
