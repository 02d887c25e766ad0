/*
 * Passes order records between callers and a private data-access object. It keeps single orders in
 * a cache that expires a configured number of minutes after loading, and converts list queries
 * into typed models, parsing ids, state and amount from their text form. Writes go directly to the
 * data layer and leave any cached copy in place until it expires.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 订单
	/// </summary>
	public class dorbefen_Order
	{
		/// <summary>
		/// The one data-access object that every method of this instance uses.
		/// </summary>
		private readonly MelnoLia.DAL.dorbefen_Order dal=new MelnoLia.DAL.dorbefen_Order();
		public dorbefen_Order()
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
		public bool Exists(int ord_ID)
		{
			return dal.Exists(ord_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_Order model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_Order model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ord_ID)
		{
			
			dal.Delete(ord_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Order GetModel(int ord_ID)
		{
			
			return dal.GetModel(ord_ID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Model.dorbefen_Order GetModelByCache(int ord_ID)
		{
			
			// The key is built from the id, so order 1001 is cached as "dorbefen_OrderModel-1001".
			string CacheKey = "dorbefen_OrderModel-" + ord_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// Any exception from loading or caching is swallowed. A failed load returns null,
				// and a failed cache write still returns the loaded order.
				try
				{
					objModel = dal.GetModel(ord_ID);
					// A null result is not cached, so a missing order is looked up again each
					// time.
					if (objModel != null)
					{
						// The lifetime is absolute. With ModelCache at 20, the entry expires 20
						// minutes after it was stored, no matter how often it is read.
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
            
			return (MelnoLia.Model.dorbefen_Order)objModel;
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
		public List<MelnoLia.Model.dorbefen_Order> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_Order> modelList = new List<MelnoLia.Model.dorbefen_Order>();
			// Only the first table is read. Zero rows gives an empty list.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_Order model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_Order();
					// An empty string here stands for a database null and leaves the property at
					// its default; other text must be an integer or int.Parse throws.
					if(ds.Tables[0].Rows[n]["ord_ID"].ToString()!="")
					{
						model.ord_ID=int.Parse(ds.Tables[0].Rows[n]["ord_ID"].ToString());
					}
					model.ord_Gid=ds.Tables[0].Rows[n]["ord_Gid"].ToString();
					if(ds.Tables[0].Rows[n]["ord_Uid"].ToString()!="")
					{
						model.ord_Uid=int.Parse(ds.Tables[0].Rows[n]["ord_Uid"].ToString());
					}
					// Name, receiver, contact and address fields are copied as text, with a null
					// becoming an empty string.
					model.ord_Uname=ds.Tables[0].Rows[n]["ord_Uname"].ToString();
					model.ord_RcvName=ds.Tables[0].Rows[n]["ord_RcvName"].ToString();
					model.ord_RcvPost=ds.Tables[0].Rows[n]["ord_RcvPost"].ToString();
					model.ord_RcvEmail=ds.Tables[0].Rows[n]["ord_RcvEmail"].ToString();
					model.ord_RcvMobile=ds.Tables[0].Rows[n]["ord_RcvMobile"].ToString();
					model.ord_Address=ds.Tables[0].Rows[n]["ord_Address"].ToString();
					if(ds.Tables[0].Rows[n]["ord_State"].ToString()!="")
					{
						model.ord_State=int.Parse(ds.Tables[0].Rows[n]["ord_State"].ToString());
					}
					// decimal.Parse follows the current culture, so text such as "12.50" reads as
					// 12.5 only where the period is the decimal separator.
					if(ds.Tables[0].Rows[n]["ord_Amount"].ToString()!="")
					{
						model.ord_Amount=decimal.Parse(ds.Tables[0].Rows[n]["ord_Amount"].ToString());
					}
					model.ord_Remark1=ds.Tables[0].Rows[n]["ord_Remark1"].ToString();
					model.ord_Remark2=ds.Tables[0].Rows[n]["ord_Remark2"].ToString();
					model.ord_InvHead=ds.Tables[0].Rows[n]["ord_InvHead"].ToString();
					model.ord_InvCon=ds.Tables[0].Rows[n]["ord_InvCon"].ToString();
					// The date text is parsed in the current culture; an empty value leaves
					// ord_AddTime at its default.
					if(ds.Tables[0].Rows[n]["ord_AddTime"].ToString()!="")
					{
						model.ord_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["ord_AddTime"].ToString());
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
			// Calls GetList with an empty filter string.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
