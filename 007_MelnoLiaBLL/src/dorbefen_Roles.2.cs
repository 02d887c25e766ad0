/*
 * Business-layer class for dorbefen_Roles records, where each method forwards to one DAL object
 * held in a field. GetModelByCache returns a cached model when present and otherwise loads it from
 * the DAL, caching it for the configured ModelCache minutes. GetModelList maps each row of the
 * first table from GetList into a model with its ID, name and add time.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 业务逻辑类xyc_Roles 的摘要说明。
	/// </summary>
	public class dorbefen_Roles
	{
		private readonly MelnoLia.DAL.dorbefen_Roles dal=new MelnoLia.DAL.dorbefen_Roles();
		public dorbefen_Roles()
		{}
		#region  Method
        /// <summary>
        /// 获取最大ID
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int r_ID)
		{
			return dal.Exists(r_ID);
		}

		/// <summary>
		///新增，成功后返回最后增加的ID
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_Roles model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_Roles model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int r_ID)
		{
			
			dal.Delete(r_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Roles GetModel(int r_ID)
		{
			
			return dal.GetModel(r_ID);
		}
		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Model.dorbefen_Roles GetModelByCache(int r_ID)
		{
			// The key is the prefix plus the ID, so ID 5 maps to "dorbefen_RolesModel-5". The other
			// record types use their own prefixes.
			string CacheKey = "dorbefen_RolesModel-" + r_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			// Only a cache miss reads the DAL.
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(r_ID);
					// A null result is not stored, so an unknown role ID is looked up in the DAL
					// on each call.
					if (objModel != null)
					{
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						// With ModelCache set to 20, the expiry passed is twenty minutes after
						// this call.
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// Exceptions in the try are ignored, so a failed load returns null.
			return (MelnoLia.Model.dorbefen_Roles)objModel;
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
		public List<MelnoLia.Model.dorbefen_Roles> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_Roles> modelList = new List<MelnoLia.Model.dorbefen_Roles>();
			// Rows come from the first table only, and zero rows give an empty list.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_Roles model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_Roles();
					if(ds.Tables[0].Rows[n]["r_ID"].ToString()!="")
					{
						model.r_ID=int.Parse(ds.Tables[0].Rows[n]["r_ID"].ToString());
					}
					model.r_Name=ds.Tables[0].Rows[n]["r_Name"].ToString();
					// An empty string means the cell was null and the default time is kept, and
					// other text is parsed with current-culture rules.
					if(ds.Tables[0].Rows[n]["r_AddTime"].ToString()!="")
					{
						model.r_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["r_AddTime"].ToString());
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
            // This calls GetList with an empty filter.
            return GetList("");
        }

		#endregion  Method
	}
}
