/*
 * Business-layer class for administrator accounts. Most methods pass their arguments straight to a
 * private DAL object of the same name and return its result unchanged. GetModelByCache puts a
 * time-limited cache lookup, keyed by account ID, in front of the DAL read. GetModelList takes the
 * DataSet from the DAL's GetList and turns each row into a typed model, column by column.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 管理员BLL层
	/// </summary>
	public class dorbefen_AdminInfo
	{
		/// <summary>
		/// A new DAL object is created with each instance of this class, and every data call below
		/// goes through it.
		/// </summary>
		private readonly MelnoLia.DAL.dorbefen_AdminInfo dal=new MelnoLia.DAL.dorbefen_AdminInfo();
		public dorbefen_AdminInfo()
		{}

		#region  BasicMethod

        /// <summary>
        /// 是否存在该账户(用于登陆验证)
        /// </summary>
        public bool Exists(MelnoLia.Model.dorbefen_AdminInfo model)
        {
            // The DAL decides which fields of the model are matched. This layer adds no checks of
            // its own.
            return dal.Exists(model);
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int adm_ID)
		{
			return dal.Exists(adm_ID);
		}

		/// <summary>
		/// 增加一条数据(实体类)
		/// </summary>
		public int  Add(MelnoLia.Model.dorbefen_AdminInfo model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据(实体参数)
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_AdminInfo model)
		{
			dal.Update(model);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int adm_ID)
        {
			
			dal.Delete(adm_ID);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_AdminInfo GetModel(int adm_ID)
		{
			
			return dal.GetModel(adm_ID);
		}

		/// <summary>
		/// 得到一个对象实体，需要缓存。
		/// </summary>
		public MelnoLia.Model.dorbefen_AdminInfo GetModelByCache(int adm_ID)
		{
			
			// The key joins a fixed prefix and the ID. For example, ID 5 gives
			// "dorbefen_AdminInfoModel-5", so each account has its own cache entry.
			string CacheKey = "dorbefen_AdminInfoModel-" + adm_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(adm_ID);
					// Only a non-null result is cached. Its expiry is absolute, at now plus the
					// configured "ModelCache" minutes, and TimeSpan.Zero passes zero as the
					// sliding window.
					if (objModel != null)
					{
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// If the DAL read throws, the empty catch leaves objModel null and null is returned.
			// If only the config read or SetCache throws, the loaded model is still returned, just
			// uncached.
			return (MelnoLia.Model.dorbefen_AdminInfo)objModel;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<MelnoLia.Model.dorbefen_AdminInfo> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_AdminInfo> modelList = new List<MelnoLia.Model.dorbefen_AdminInfo>();
			// This expects the DAL to return at least one table. An empty table gives an empty
			// list.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_AdminInfo model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_AdminInfo();
					// A database null turns into "" through ToString(). In that case the property
					// keeps the model's default value instead of being parsed.
					if (ds.Tables[0].Rows[n]["adm_ID"].ToString() != "")
					{
						model.adm_ID = int.Parse(ds.Tables[0].Rows[n]["adm_ID"].ToString());
					}
					model.adm_UName = ds.Tables[0].Rows[n]["adm_UName"].ToString();
					model.adm_UPassword = ds.Tables[0].Rows[n]["adm_UPassword"].ToString();
					if (ds.Tables[0].Rows[n]["adm_Unlock"].ToString() != "")
					{
						// "1", or "true" in any letter case, gives true. Any other non-empty text,
						// such as "0" or "False", gives false.
						if ((ds.Tables[0].Rows[n]["adm_Unlock"].ToString() == "1") || (ds.Tables[0].Rows[n]["adm_Unlock"].ToString().ToLower() == "true"))
						{
						model.adm_Unlock = true;
						}
						else
						{
							model.adm_Unlock = false;
						}
					}
					model.adm_TrueName = ds.Tables[0].Rows[n]["adm_TrueName"].ToString();
					model.adm_Email = ds.Tables[0].Rows[n]["adm_Email"].ToString();
					model.adm_Mphone = ds.Tables[0].Rows[n]["adm_Mphone"].ToString();
					model.adm_con1 = ds.Tables[0].Rows[n]["adm_con1"].ToString();
					model.adm_con2 = ds.Tables[0].Rows[n]["adm_con2"].ToString();
					if (ds.Tables[0].Rows[n]["adm_AddTime"].ToString() != "")
					{
						// DateTime.Parse uses the current culture and throws on text it cannot
						// read. That exception leaves this method and no list is returned.
						model.adm_AddTime = DateTime.Parse(ds.Tables[0].Rows[n]["adm_AddTime"].ToString());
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
			// Passes an empty condition to GetList. The DAL decides what rows that selects.
			return GetList("");
		}


        #endregion
    }
}
