/*
 * Business layer for config records: most methods forward straight to the DAL class of the same
 * name, GetModelByCache keeps single records in MelnoLia.Utility.DataCache, and GetModelList turns
 * the DAL's DataSet into typed models. Filter strings given to GetList and GetModelList are passed
 * on unchanged, so callers build and quote them.
 */
using System;
using System.Data;
using System.Collections.Generic;
using UsersCenter.Model;

namespace UsersCenter.BLL {
	/// <summary>
	/// dorbefen_UsersCenterConfig
	/// </summary>
	public class dorbefen_UsersCenterConfig
	{
		/// <summary>
		/// Created once per BLL instance and shared by every method.
		/// </summary>
		private readonly UsersCenter.DAL.dorbefen_UsersCenterConfig dal=new UsersCenter.DAL.dorbefen_UsersCenterConfig();
		public dorbefen_UsersCenterConfig()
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
		public bool Exists(int ucc_ID)
		{
			return dal.Exists(ucc_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(UsersCenter.Model.dorbefen_UsersCenterConfig model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(UsersCenter.Model.dorbefen_UsersCenterConfig model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ucc_ID)
		{
			
			dal.Delete(ucc_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public UsersCenter.Model.dorbefen_UsersCenterConfig GetModel(int ucc_ID)
		{
			
			return dal.GetModel(ucc_ID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中。
		/// </summary>
		public UsersCenter.Model.dorbefen_UsersCenterConfig GetModelByCache(int ucc_ID)
		{
			
			// One cache entry per ID; for example, ID 7 gives the key
			// dorbefen_UsersCenterConfigModel-7.
			string CacheKey = "dorbefen_UsersCenterConfigModel-" + ucc_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// If loading or caching throws, the exception is dropped and the caller gets
				// whatever objModel holds: null when GetModel failed, or the loaded model when
				// only SetCache failed.
				try
				{
					objModel = dal.GetModel(ucc_ID);
					if (objModel != null)
					{
						// The expiry is absolute, ModelCache minutes from now, with no sliding
						// window. A missing record is not cached, so each lookup of an unknown ID
						// goes back to the DAL.
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (UsersCenter.Model.dorbefen_UsersCenterConfig)objModel;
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
		public List<UsersCenter.Model.dorbefen_UsersCenterConfig> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<UsersCenter.Model.dorbefen_UsersCenterConfig> modelList = new List<UsersCenter.Model.dorbefen_UsersCenterConfig>();
			// Reads only the first table, so the DataSet must contain one. Zero rows give an empty
			// list, not null.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				UsersCenter.Model.dorbefen_UsersCenterConfig model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new UsersCenter.Model.dorbefen_UsersCenterConfig();
					// A database NULL turns into an empty string, so this test skips int.Parse and
					// leaves the property at its default: 0 for ucc_ID and null for the nullable
					// fields. Text that is not numeric still makes Parse throw.
					if(ds.Tables[0].Rows[n]["ucc_ID"].ToString()!="")
					{
						model.ucc_ID=int.Parse(ds.Tables[0].Rows[n]["ucc_ID"].ToString());
					}
					// String columns are copied without a check, so NULL arrives as an empty
					// string rather than null.
					model.ucc_Template=ds.Tables[0].Rows[n]["ucc_Template"].ToString();
					if(ds.Tables[0].Rows[n]["ucc_Home_Permission"].ToString()!="")
					{
						model.ucc_Home_Permission=int.Parse(ds.Tables[0].Rows[n]["ucc_Home_Permission"].ToString());
					}
					if(ds.Tables[0].Rows[n]["ucc_Views_Count"].ToString()!="")
					{
						model.ucc_Views_Count=int.Parse(ds.Tables[0].Rows[n]["ucc_Views_Count"].ToString());
					}
					if(ds.Tables[0].Rows[n]["ucc_Home_Size"].ToString()!="")
					{
						model.ucc_Home_Size=int.Parse(ds.Tables[0].Rows[n]["ucc_Home_Size"].ToString());
					}
					model.ucc_Tiwen=ds.Tables[0].Rows[n]["ucc_Tiwen"].ToString();
					model.ucc_HuiDa=ds.Tables[0].Rows[n]["ucc_HuiDa"].ToString();
					if(ds.Tables[0].Rows[n]["ucc_Uid"].ToString()!="")
					{
						model.ucc_Uid=int.Parse(ds.Tables[0].Rows[n]["ucc_Uid"].ToString());
					}
					if(ds.Tables[0].Rows[n]["ucc_AddTime"].ToString()!="")
					{
						model.ucc_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["ucc_AddTime"].ToString());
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
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
