/*
 * Business-layer front for user message records: each basic method hands its call to the matching
 * DAL method. Two methods add their own logic. GetModelByCache keeps found models in a shared
 * cache for a configured number of minutes, and GetModelList maps each row of the DAL's DataSet
 * onto a new model object.
 */
using System;
using System.Data;
using System.Collections.Generic;
using UsersCenter.Model;
namespace UsersCenter.BLL
{
	/// <summary>
	/// dorbefen_UsersMessage
	/// </summary>
	public class dorbefen_UsersMessage
	{
		/// <summary>
		/// The single DAL instance is created with this object and used by every method.
		/// </summary>
		private readonly UsersCenter.DAL.dorbefen_UsersMessage dal=new UsersCenter.DAL.dorbefen_UsersMessage();
		public dorbefen_UsersMessage()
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
		public bool Exists(int ms_ID)
		{
			return dal.Exists(ms_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(UsersCenter.Model.dorbefen_UsersMessage model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(UsersCenter.Model.dorbefen_UsersMessage model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ms_ID)
		{
			
			dal.Delete(ms_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public UsersCenter.Model.dorbefen_UsersMessage GetModel(int ms_ID)
		{
			
			return dal.GetModel(ms_ID);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public UsersCenter.Model.dorbefen_UsersMessage GetModelByCache(int ms_ID)
        {
            
            // For id 7 the key is "dorbefen_UsersMessageModel-7". The prefix is unique to this
            // type, so the later cast back to the message model matches what was stored.
            string CacheKey = "dorbefen_UsersMessageModel-" + ms_ID;
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    // A null from the DAL is not stored, so absent ids are looked up again every
                    // time. Any exception from the load is swallowed and the method returns null.
                    objModel = dal.GetModel(ms_ID);
                    if (objModel != null)
                    {
                        // The expiry is the current time plus the number of minutes read from the
                        // ModelCache setting.
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
                        MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            return (UsersCenter.Model.dorbefen_UsersMessage)objModel;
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
		public List<UsersCenter.Model.dorbefen_UsersMessage> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<UsersCenter.Model.dorbefen_UsersMessage> modelList = new List<UsersCenter.Model.dorbefen_UsersMessage>();
			// The rows are read from the first table only, and a result with no rows gives an
			// empty list.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				UsersCenter.Model.dorbefen_UsersMessage model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new UsersCenter.Model.dorbefen_UsersMessage();
					// Numeric and date columns are set only when their text is not empty, as a
					// NULL value yields, so they keep the model's defaults in that case.
					if(ds.Tables[0].Rows[n]["ms_ID"].ToString()!="")
					{
						model.ms_ID=int.Parse(ds.Tables[0].Rows[n]["ms_ID"].ToString());
					}
					// ms_Con is copied as text without that check, so a NULL content column
					// becomes an empty string rather than staying unset.
					model.ms_Con=ds.Tables[0].Rows[n]["ms_Con"].ToString();
					if(ds.Tables[0].Rows[n]["ms_Send_Uid"].ToString()!="")
					{
						model.ms_Send_Uid=int.Parse(ds.Tables[0].Rows[n]["ms_Send_Uid"].ToString());
					}
					if(ds.Tables[0].Rows[n]["ms_Post_Uid"].ToString()!="")
					{
						model.ms_Post_Uid=int.Parse(ds.Tables[0].Rows[n]["ms_Post_Uid"].ToString());
					}
					if(ds.Tables[0].Rows[n]["ms_AddTime"].ToString()!="")
					{
						model.ms_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["ms_AddTime"].ToString());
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
			// Passes an empty filter string on to GetList, which forwards it unchanged to the DAL.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
