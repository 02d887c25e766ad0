/*
 * Business-layer class for dorbefen_Order_Bill records, where each method forwards to one DAL
 * object held in a field. GetModelByCache serves models from the shared data cache, filling it
 * from the DAL on a miss for the configured ModelCache minutes. GetModelList converts the rows of
 * the first table from GetList into models in row order, parsing the ID, piece count and add time
 * and copying the rest as text.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 业务逻辑类xyc_Order_Bill 的摘要说明。
	/// </summary>
	public class dorbefen_Order_Bill
	{
		private readonly MelnoLia.DAL.dorbefen_Order_Bill dal=new MelnoLia.DAL.dorbefen_Order_Bill();
		public dorbefen_Order_Bill()
		{}
		#region  Method
        /// <summary>
        /// 获取最大ID
        /// </summary>
        public int GetMaxId()
        {
            // This returns the DAL's value as it is, with no caching.
            return dal.GetMaxId();
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ordb_ID)
		{
			return dal.Exists(ordb_ID);
		}

		/// <summary>
		///新增，成功后返回最后增加的ID
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_Order_Bill model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_Order_Bill model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ordb_ID)
		{
			
			dal.Delete(ordb_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Order_Bill GetModel(int ordb_ID)
		{
			
			return dal.GetModel(ordb_ID);
		}
		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Model.dorbefen_Order_Bill GetModelByCache(int ordb_ID)
		{
			// ID 42 gives the key "dorbefen_Order_BillModel-42".
			string CacheKey = "dorbefen_Order_BillModel-" + ordb_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			// A cached model is returned straight away, and the DAL is used only when nothing is
			// cached under the key.
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(ordb_ID);
					// Null results are not cached, so a missing ID reaches the DAL on every call.
					if (objModel != null)
					{
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						// The expiry is now plus the configured minutes, so a setting of 10 gives
						// ten minutes from this call.
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// Any exception in the try is swallowed, so a failed load gives null rather than an
			// error.
			return (MelnoLia.Model.dorbefen_Order_Bill)objModel;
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
		public List<MelnoLia.Model.dorbefen_Order_Bill> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_Order_Bill> modelList = new List<MelnoLia.Model.dorbefen_Order_Bill>();
			// Only the first table is read, and no rows give an empty list.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_Order_Bill model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_Order_Bill();
					if(ds.Tables[0].Rows[n]["ordb_ID"].ToString()!="")
					{
						model.ordb_ID=int.Parse(ds.Tables[0].Rows[n]["ordb_ID"].ToString());
					}
					// The key ID is kept as a string and not parsed, and null becomes an empty
					// string.
					model.ordb_Key_Id=ds.Tables[0].Rows[n]["ordb_Key_Id"].ToString();
					model.ordb_Key_Name=ds.Tables[0].Rows[n]["ordb_Key_Name"].ToString();
					// A null count leaves the model's default, a cell holding 5 sets ordb_Pcs to
					// 5, and non-numeric text makes int.Parse throw.
					if(ds.Tables[0].Rows[n]["ordb_Pcs"].ToString()!="")
					{
						model.ordb_Pcs=int.Parse(ds.Tables[0].Rows[n]["ordb_Pcs"].ToString());
					}
					model.ordb_Lrd_Gid=ds.Tables[0].Rows[n]["ordb_Lrd_Gid"].ToString();
					if(ds.Tables[0].Rows[n]["ordb_AddTime"].ToString()!="")
					{
						model.ordb_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["ordb_AddTime"].ToString());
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
            // This passes an empty filter to GetList.
            return GetList("");
        }

		#endregion  Method
	}
}
