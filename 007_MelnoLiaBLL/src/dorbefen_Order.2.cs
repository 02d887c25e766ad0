/*
 * Business-logic wrapper for order records. Each basic operation forwards to one data-access
 * instance. GetModelByCache keeps found orders in a shared cache for a configured number of
 * minutes. GetModelList turns every row of a filtered query into an order model, parsing ids and
 * state as integers, the amount as decimal and the creation time as a date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 业务逻辑类xyc_Order 的摘要说明。
	/// </summary>
	public class dorbefen_Order
	{
		/// <summary>
		/// Held for the object's lifetime and used by every method.
		/// </summary>
		private readonly MelnoLia.DAL.dorbefen_Order dal=new MelnoLia.DAL.dorbefen_Order();
		public dorbefen_Order()
		{}
		#region  BasicMethod

		/// <summary>
		/// 数据库最大ID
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
		/// 得到一个对象实体（缓存）
		/// </summary>
		public MelnoLia.Model.dorbefen_Order GetModelByCache(int ord_ID)
		{
			
			// The key joins the record type and the id, e.g. id 42 gives "dorbefen_OrderModel-42", so
			// different record types with the same id never share an entry.
			string CacheKey = "dorbefen_OrderModel-" + ord_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			// Only a miss touches the database.
			if (objModel == null)
			{
				// An exception from loading or caching is dropped, and the method returns whatever
				// objModel holds, null if the load failed.
				try
				{
					objModel = dal.GetModel(ord_ID);
					// Null results are not cached.
					if (objModel != null)
					{
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						// A ModelCache of 10 gives an expiry ten minutes after the call.
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// Cast back to the order type; null stays null.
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
			// An empty result gives an empty list.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_Order model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_Order();
					if(ds.Tables[0].Rows[n]["ord_ID"].ToString()!="")
					{
						model.ord_ID=int.Parse(ds.Tables[0].Rows[n]["ord_ID"].ToString());
					}
					model.ord_Gid=ds.Tables[0].Rows[n]["ord_Gid"].ToString();
					// ord_Uid is parsed only when present; NULL leaves the default.
					if(ds.Tables[0].Rows[n]["ord_Uid"].ToString()!="")
					{
						model.ord_Uid=int.Parse(ds.Tables[0].Rows[n]["ord_Uid"].ToString());
					}
					// Recipient and address columns are plain text, NULL becoming "".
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
					if(ds.Tables[0].Rows[n]["ord_Amount"].ToString()!="")
					{
						// decimal.Parse follows the current culture, so a decimal separator the
						// culture does not use makes it throw.
						model.ord_Amount=decimal.Parse(ds.Tables[0].Rows[n]["ord_Amount"].ToString());
					}
					// Remarks and invoice columns are copied as text.
					model.ord_Remark1=ds.Tables[0].Rows[n]["ord_Remark1"].ToString();
					model.ord_Remark2=ds.Tables[0].Rows[n]["ord_Remark2"].ToString();
					model.ord_InvHead=ds.Tables[0].Rows[n]["ord_InvHead"].ToString();
					model.ord_InvCon=ds.Tables[0].Rows[n]["ord_InvCon"].ToString();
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
			// An empty filter is passed to GetList.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
