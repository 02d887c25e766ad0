/*
 * Passes CRUD, existence, count, list and paging calls for dorbefen_Permissions records to a
 * data-access object of the same name. GetModelByCache serves records from Utility.DataCache when
 * it can; otherwise it loads from the data layer and caches a record that was found.
 * DataTableToList maps the five permission columns of each row onto a new model, and GetModelList
 * chains GetList into it using the first table.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Basic.DAL;
using MelnoLia.Data.Model;
namespace MelnoLia.Basic.BLL
{
	/// <summary>
	/// dorbefen_Permissions
	/// </summary>
	public class dorbefen_Permissions
	{
		/// <summary>
		/// Created with each instance of this class and used by every method that reaches storage.
		/// </summary>
		private readonly MelnoLia.Basic.DAL.dorbefen_Permissions dal=new MelnoLia.Basic.DAL.dorbefen_Permissions();
		public dorbefen_Permissions()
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
		public bool Exists(int per_ID)
		{
			return dal.Exists(per_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_Permissions model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MelnoLia.Data.Model.dorbefen_Permissions model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int per_ID)
		{
			
			return dal.Delete(per_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string per_IDlist )
		{
			return dal.DeleteList(per_IDlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_Permissions GetModel(int per_ID)
		{
			
			return dal.GetModel(per_ID);
		}
		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_Permissions GetModelByCache(int per_ID)
		{
			
			// The key combines the type name and id. For example, id 42 gives
			// "dorbefen_PermissionsModel-42".
			string CacheKey = "dorbefen_PermissionsModel-" + per_ID;
			object objModel = Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					// A miss loads the permission. Any exception is discarded by the empty catch,
					// so the caller gets null if the load threw, or the loaded record if only the
					// caching step threw.
					objModel = dal.GetModel(per_ID);
					// Only found records are cached; looking up an absent per_ID hits the data
					// layer on every call.
					if (objModel != null)
					{
						// The expiry is now plus ModelCache minutes; a setting of 5 makes the
						// entry expire 5 minutes after this call.
						int ModelCache = Utility.ConfigHelper.GetConfigInt("ModelCache");
						Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (MelnoLia.Data.Model.dorbefen_Permissions)objModel;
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
		public List<MelnoLia.Data.Model.dorbefen_Permissions> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the DataSet is turned into models.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获得泛类对象列表
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_Permissions> DataTableToList(DataTable dt)
		{
			// An empty table gives an empty list, never null. All five columns read below must be
			// present in every row, or the indexer throws.
			List<MelnoLia.Data.Model.dorbefen_Permissions> modelList = new List<MelnoLia.Data.Model.dorbefen_Permissions>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Data.Model.dorbefen_Permissions model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Data.Model.dorbefen_Permissions();
					// An empty or DBNull cell leaves the property at its default. Non-empty per_ID
					// and per_Cid text must be whole numbers, or int.Parse throws; for example,
					// "12" becomes 12.
					if(dt.Rows[n]["per_ID"].ToString()!="")
					{
						model.per_ID=int.Parse(dt.Rows[n]["per_ID"].ToString());
					}
					if(dt.Rows[n]["per_Name"].ToString()!="")
					{
					model.per_Name=dt.Rows[n]["per_Name"].ToString();
					}
					if(dt.Rows[n]["per_Sign"].ToString()!="")
					{
					model.per_Sign=dt.Rows[n]["per_Sign"].ToString();
					}
					if(dt.Rows[n]["per_Cid"].ToString()!="")
					{
						model.per_Cid=int.Parse(dt.Rows[n]["per_Cid"].ToString());
					}
					if(dt.Rows[n]["per_AddTime"].ToString()!="")
					{
						// DateTime.Parse reads per_AddTime in the current culture and throws on an
						// unrecognised format.
						model.per_AddTime=DateTime.Parse(dt.Rows[n]["per_AddTime"].ToString());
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
			// Goes through this class's GetList(string), so it always agrees with that overload.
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
