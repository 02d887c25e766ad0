/*
 * Passes the data operations for dorbefen_Order records (add, update, delete, bulk delete,
 * existence, maximum id, counts, filtered and paged lists) to the matching data-access object. It
 * adds a cache-first single-record lookup through Utility.DataCache. It also converts rows into
 * order models, parsing numeric, decimal and date columns and leaving empty cells at their
 * defaults. GetModelList chains GetList into that conversion.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Basic.DAL;
using MelnoLia.Data.Model;
namespace MelnoLia.Basic.BLL
{
	/// <summary>
	/// dorbefen_Order
	/// </summary>
	public class dorbefen_Order
	{
		/// <summary>
		/// Holds the single data-access instance that every storage-bound method of this object
		/// calls.
		/// </summary>
		private readonly MelnoLia.Basic.DAL.dorbefen_Order dal=new MelnoLia.Basic.DAL.dorbefen_Order();
		public dorbefen_Order()
		{}
		#region  BasicMethod

		/// <summary>
		/// 取最大Id值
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
		public int Add(MelnoLia.Data.Model.dorbefen_Order model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MelnoLia.Data.Model.dorbefen_Order model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ord_ID)
		{
			
			return dal.Delete(ord_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string ord_IDlist )
		{
			return dal.DeleteList(ord_IDlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_Order GetModel(int ord_ID)
		{
			
			return dal.GetModel(ord_ID);
		}
		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_Order GetModelByCache(int ord_ID)
		{
			
			// The key is the type name plus the id. For example, order 1001 gives
			// "dorbefen_OrderModel-1001".
			string CacheKey = "dorbefen_OrderModel-" + ord_ID;
			object objModel = Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					// On a miss the order is loaded from the data layer. Exceptions from the load,
					// the config read or SetCache are discarded: the result is null if the load
					// threw, or the loaded order if only caching failed.
					objModel = dal.GetModel(ord_ID);
					// Only found orders are cached, so an ord_ID with no record is looked up in
					// the data layer on every call.
					if (objModel != null)
					{
						// The expiry is the current time plus the ModelCache setting in minutes; a
						// setting of 15 makes the entry expire 15 minutes after this call.
						int ModelCache = Utility.ConfigHelper.GetConfigInt("ModelCache");
						Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (MelnoLia.Data.Model.dorbefen_Order)objModel;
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
		public List<MelnoLia.Data.Model.dorbefen_Order> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Converts only the first table of the DataSet.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获得泛类对象列表
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_Order> DataTableToList(DataTable dt)
		{
			// A table with no rows gives an empty list rather than null. All sixteen columns read
			// below must exist in every row, or the row indexer throws.
			List<MelnoLia.Data.Model.dorbefen_Order> modelList = new List<MelnoLia.Data.Model.dorbefen_Order>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Data.Model.dorbefen_Order model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Data.Model.dorbefen_Order();
					// Each check skips a column whose text is empty, which includes DBNull, so the
					// property keeps its default. An empty ord_State, for instance, stays at its
					// default value rather than failing int.Parse.
					if(dt.Rows[n]["ord_ID"].ToString()!="")
					{
						model.ord_ID=int.Parse(dt.Rows[n]["ord_ID"].ToString());
					}
					if(dt.Rows[n]["ord_Gid"].ToString()!="")
					{
					model.ord_Gid=dt.Rows[n]["ord_Gid"].ToString();
					}
					if(dt.Rows[n]["ord_Uid"].ToString()!="")
					{
						model.ord_Uid=int.Parse(dt.Rows[n]["ord_Uid"].ToString());
					}
					if(dt.Rows[n]["ord_Uname"].ToString()!="")
					{
					model.ord_Uname=dt.Rows[n]["ord_Uname"].ToString();
					}
					if(dt.Rows[n]["ord_RcvName"].ToString()!="")
					{
					model.ord_RcvName=dt.Rows[n]["ord_RcvName"].ToString();
					}
					if(dt.Rows[n]["ord_RcvPost"].ToString()!="")
					{
					model.ord_RcvPost=dt.Rows[n]["ord_RcvPost"].ToString();
					}
					if(dt.Rows[n]["ord_RcvEmail"].ToString()!="")
					{
					model.ord_RcvEmail=dt.Rows[n]["ord_RcvEmail"].ToString();
					}
					if(dt.Rows[n]["ord_RcvMobile"].ToString()!="")
					{
					model.ord_RcvMobile=dt.Rows[n]["ord_RcvMobile"].ToString();
					}
					if(dt.Rows[n]["ord_Address"].ToString()!="")
					{
					model.ord_Address=dt.Rows[n]["ord_Address"].ToString();
					}
					if(dt.Rows[n]["ord_State"].ToString()!="")
					{
						model.ord_State=int.Parse(dt.Rows[n]["ord_State"].ToString());
					}
					if(dt.Rows[n]["ord_Amount"].ToString()!="")
					{
						// decimal.Parse uses the current culture. Under a culture with a period
						// decimal separator "12.50" gives 12.50m, while text the culture cannot
						// read throws and stops the conversion of every remaining row.
						model.ord_Amount=decimal.Parse(dt.Rows[n]["ord_Amount"].ToString());
					}
					if(dt.Rows[n]["ord_Remark1"].ToString()!="")
					{
					model.ord_Remark1=dt.Rows[n]["ord_Remark1"].ToString();
					}
					if(dt.Rows[n]["ord_Remark2"].ToString()!="")
					{
					model.ord_Remark2=dt.Rows[n]["ord_Remark2"].ToString();
					}
					if(dt.Rows[n]["ord_InvHead"].ToString()!="")
					{
					model.ord_InvHead=dt.Rows[n]["ord_InvHead"].ToString();
					}
					if(dt.Rows[n]["ord_InvCon"].ToString()!="")
					{
					model.ord_InvCon=dt.Rows[n]["ord_InvCon"].ToString();
					}
					if(dt.Rows[n]["ord_AddTime"].ToString()!="")
					{
						// DateTime.Parse reads ord_AddTime in the current culture and throws on a
						// format it does not recognise.
						model.ord_AddTime=DateTime.Parse(dt.Rows[n]["ord_AddTime"].ToString());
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
			// Calls this class's own GetList(string), so it returns exactly what that overload
			// returns for this filter.
			return GetList("");
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			return dal.GetRecordCount(strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
		}
		#endregion  BasicMethod
	}
}
