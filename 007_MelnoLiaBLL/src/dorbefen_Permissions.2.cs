/*
 * Business-layer class for dorbefen_Permissions records, where every method forwards to one DAL
 * object created with the instance. GetModelByCache checks the shared data cache first and, on a
 * miss, loads from the DAL and caches non-null models for ModelCache minutes. GetModelList builds
 * one model per row of the first table returned by GetList, parsing the ID, the numeric per_Cid
 * and the add time.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 业务逻辑类xyc_Permissions 的摘要说明。
	/// </summary>
	public class dorbefen_Permissions
	{
		private readonly MelnoLia.DAL.dorbefen_Permissions dal=new MelnoLia.DAL.dorbefen_Permissions();
		public dorbefen_Permissions()
		{}
		#region  Method
        /// <summary>
        /// 获取最大ID
        /// </summary>
        public int GetMaxId()
        {
            // The DAL's maximum ID is returned unchanged.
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
		///新增，成功后返回最后增加的ID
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
			// ID 7 gives the key "dorbefen_PermissionsModel-7".
			string CacheKey = "dorbefen_PermissionsModel-" + per_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			// Only a miss under this key queries the DAL.
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(per_ID);
					// A model is cached only when found, so lookups of absent IDs keep hitting the
					// DAL.
					if (objModel != null)
					{
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						// The expiry passed is the current time plus ModelCache minutes, with
						// TimeSpan.Zero as the second time argument.
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// The empty catch hides load or cache errors, and the caller then gets null on a miss.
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
			// Only Tables[0] counts, and an empty result yields an empty list.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_Permissions model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_Permissions();
					if(ds.Tables[0].Rows[n]["per_ID"].ToString()!="")
					{
						model.per_ID=int.Parse(ds.Tables[0].Rows[n]["per_ID"].ToString());
					}
					model.per_Name=ds.Tables[0].Rows[n]["per_Name"].ToString();
					model.per_Sign=ds.Tables[0].Rows[n]["per_Sign"].ToString();
					// A DBNull per_Cid leaves the default, and a value such as "3" sets 3, while
					// non-numeric text throws.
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
        /// 获得所有列表数据
        /// </summary>
        public DataSet GetAllList()
        {
            // This is GetList with an empty filter string.
            return GetList("");
        }

		#endregion  Method
	}
}
