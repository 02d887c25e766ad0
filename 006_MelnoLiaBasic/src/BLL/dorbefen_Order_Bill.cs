/*
 * Passes CRUD, existence, count, list and paging calls for dorbefen_Order_Bill records to the
 * data-access class of the same name. GetModelByCache reads from Utility.DataCache first and, on a
 * miss, loads the record and caches it if it was found. DataTableToList builds bill models from
 * table rows, skipping empty cells and parsing the integer and date columns. GetModelList runs it
 * over the first table returned by GetList.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Basic.DAL;
using MelnoLia.Data.Model;
namespace MelnoLia.Basic.BLL
{
	/// <summary>
	/// dorbefen_Order_Bill
	/// </summary>
	public class dorbefen_Order_Bill
	{
		/// <summary>
		/// The only data-access object this class uses, created along with the instance.
		/// </summary>
		private readonly MelnoLia.Basic.DAL.dorbefen_Order_Bill dal=new MelnoLia.Basic.DAL.dorbefen_Order_Bill();
		public dorbefen_Order_Bill()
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
		public bool Exists(int ordb_ID)
		{
			return dal.Exists(ordb_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_Order_Bill model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MelnoLia.Data.Model.dorbefen_Order_Bill model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ordb_ID)
		{
			
			return dal.Delete(ordb_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string ordb_IDlist )
		{
			return dal.DeleteList(ordb_IDlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_Order_Bill GetModel(int ordb_ID)
		{
			
			return dal.GetModel(ordb_ID);
		}
		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_Order_Bill GetModelByCache(int ordb_ID)
		{
			
			// The key joins the type name and id. For example, id 7 gives "dorbefen_Order_BillModel-7".
			string CacheKey = "dorbefen_Order_BillModel-" + ordb_ID;
			object objModel = Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					// A miss loads the record. The empty catch discards exceptions, so the result
					// is null if this load threw, or the loaded record if only the caching step
					// threw.
					objModel = dal.GetModel(ordb_ID);
					// Missing records are not cached, so each lookup of an absent ordb_ID reaches
					// the data layer again.
					if (objModel != null)
					{
						// The entry expires ModelCache minutes after this call; for example, a
						// setting of 20 gives an expiry 20 minutes from now.
						int ModelCache = Utility.ConfigHelper.GetConfigInt("ModelCache");
						Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (MelnoLia.Data.Model.dorbefen_Order_Bill)objModel;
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
		public List<MelnoLia.Data.Model.dorbefen_Order_Bill> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Converts only the first table of the DataSet.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获得泛类对象列表
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_Order_Bill> DataTableToList(DataTable dt)
		{
			// Never returns null; zero rows give an empty list. Each row must include the six
			// columns read below, or the indexer throws.
			List<MelnoLia.Data.Model.dorbefen_Order_Bill> modelList = new List<MelnoLia.Data.Model.dorbefen_Order_Bill>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Data.Model.dorbefen_Order_Bill model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Data.Model.dorbefen_Order_Bill();
					// Empty or DBNull cells leave the property at its default. For example, a row
					// whose ordb_Pcs cell is DBNull keeps the default quantity rather than failing
					// int.Parse.
					if(dt.Rows[n]["ordb_ID"].ToString()!="")
					{
						model.ordb_ID=int.Parse(dt.Rows[n]["ordb_ID"].ToString());
					}
					if(dt.Rows[n]["ordb_Key_Id"].ToString()!="")
					{
					model.ordb_Key_Id=dt.Rows[n]["ordb_Key_Id"].ToString();
					}
					if(dt.Rows[n]["ordb_Key_Name"].ToString()!="")
					{
					model.ordb_Key_Name=dt.Rows[n]["ordb_Key_Name"].ToString();
					}
					if(dt.Rows[n]["ordb_Pcs"].ToString()!="")
					{
						// int.Parse throws on non-numeric or out-of-range text such as "2.5", and
						// that aborts the whole list.
						model.ordb_Pcs=int.Parse(dt.Rows[n]["ordb_Pcs"].ToString());
					}
					if(dt.Rows[n]["ordb_Lrd_Gid"].ToString()!="")
					{
					model.ordb_Lrd_Gid=dt.Rows[n]["ordb_Lrd_Gid"].ToString();
					}
					if(dt.Rows[n]["ordb_AddTime"].ToString()!="")
					{
						model.ordb_AddTime=DateTime.Parse(dt.Rows[n]["ordb_AddTime"].ToString());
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
			// Goes through this class's GetList(string) instead of dal, so both paths give the
			// same result.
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
