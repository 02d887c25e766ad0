/*
 * Passes data operations for dorbefen_PermissionCategories records to the matching data-access
 * object and returns its results directly. GetModelByCache puts a Utility.DataCache lookup in
 * front of the single-record load and caches only records that were found. DataTableToList maps
 * each row's three columns onto a new model, and GetModelList applies it to the first table that
 * GetList returns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Basic.DAL;
using MelnoLia.Data.Model;
namespace MelnoLia.Basic.BLL
{
	/// <summary>
	/// dorbefen_PermissionCategories
	/// </summary>
	public class dorbefen_PermissionCategories
	{
		/// <summary>
		/// The single data-access instance behind every storage call of this object.
		/// </summary>
		private readonly MelnoLia.Basic.DAL.dorbefen_PermissionCategories dal=new MelnoLia.Basic.DAL.dorbefen_PermissionCategories();
		public dorbefen_PermissionCategories()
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
		public bool Exists(int perc_ID)
		{
			return dal.Exists(perc_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_PermissionCategories model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MelnoLia.Data.Model.dorbefen_PermissionCategories model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int perc_ID)
		{
			
			return dal.Delete(perc_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string perc_IDlist )
		{
			return dal.DeleteList(perc_IDlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_PermissionCategories GetModel(int perc_ID)
		{
			
			return dal.GetModel(perc_ID);
		}
		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_PermissionCategories GetModelByCache(int perc_ID)
		{
			
			// The key is the type name plus the id. For example, id 3 gives
			// "dorbefen_PermissionCategoriesModel-3".
			string CacheKey = "dorbefen_PermissionCategoriesModel-" + perc_ID;
			object objModel = Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					// A cache miss loads the record. Exceptions are discarded by the empty catch,
					// leaving null if the load threw, or the loaded record if only caching threw.
					objModel = dal.GetModel(perc_ID);
					// A null result is never stored, so an unknown perc_ID is looked up in the
					// data layer on every call.
					if (objModel != null)
					{
						// The expiry is the current time plus ModelCache minutes; a value of 60
						// gives an entry that expires one hour after this call.
						int ModelCache = Utility.ConfigHelper.GetConfigInt("ModelCache");
						Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (MelnoLia.Data.Model.dorbefen_PermissionCategories)objModel;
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
		public List<MelnoLia.Data.Model.dorbefen_PermissionCategories> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Converts only the first table of the returned DataSet.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获得泛类对象列表
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_PermissionCategories> DataTableToList(DataTable dt)
		{
			// Returns an empty list for an empty table. Each row must have perc_ID, perc_Name and
			// perc_AddTime, or the indexer throws.
			List<MelnoLia.Data.Model.dorbefen_PermissionCategories> modelList = new List<MelnoLia.Data.Model.dorbefen_PermissionCategories>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Data.Model.dorbefen_PermissionCategories model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Data.Model.dorbefen_PermissionCategories();
					// A DBNull or empty cell is skipped and the property keeps its default. A
					// perc_ID cell with text such as "abc" makes int.Parse throw and ends the
					// conversion.
					if(dt.Rows[n]["perc_ID"].ToString()!="")
					{
						model.perc_ID=int.Parse(dt.Rows[n]["perc_ID"].ToString());
					}
					if(dt.Rows[n]["perc_Name"].ToString()!="")
					{
					model.perc_Name=dt.Rows[n]["perc_Name"].ToString();
					}
					if(dt.Rows[n]["perc_AddTime"].ToString()!="")
					{
						// DateTime.Parse uses the current culture and throws on a date format it
						// cannot read.
						model.perc_AddTime=DateTime.Parse(dt.Rows[n]["perc_AddTime"].ToString());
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
			// Calls this class's own GetList(string), so it returns whatever that overload
			// returns.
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
