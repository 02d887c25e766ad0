/*
 * Passes create, read, update, delete, existence, count, list and paging calls for dorbefen_Lore
 * records to a data-access object of the same name, and returns its results unchanged. Two methods
 * do work of their own. GetModelByCache checks Utility.DataCache before it loads a record and
 * caches only records that were found. DataTableToList turns table rows into models, and
 * GetModelList applies it to the first table of a GetList result.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Basic.DAL;
using MelnoLia.Data.Model;
namespace MelnoLia.Basic.BLL
{
	/// <summary>
	/// dorbefen_Lore
	/// </summary>
	public class dorbefen_Lore
	{
		/// <summary>
		/// Created with each instance of this class; every method that reaches storage goes through
		/// this one object.
		/// </summary>
		private readonly MelnoLia.Basic.DAL.dorbefen_Lore dal=new MelnoLia.Basic.DAL.dorbefen_Lore();
		public dorbefen_Lore()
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
		public bool Exists(int lor_ID)
		{
			return dal.Exists(lor_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_Lore model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MelnoLia.Data.Model.dorbefen_Lore model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int lor_ID)
		{
			
			return dal.Delete(lor_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string lor_IDlist )
		{
			return dal.DeleteList(lor_IDlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_Lore GetModel(int lor_ID)
		{
			
			return dal.GetModel(lor_ID);
		}
		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_Lore GetModelByCache(int lor_ID)
		{
			
			// Keys are unique per type and id. For example, id 5 gives "dorbefen_LoreModel-5", so other
			// entity types never collide with this one.
			string CacheKey = "dorbefen_LoreModel-" + lor_ID;
			object objModel = Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					// On a cache miss the record is loaded from the data layer. Any exception in
					// the load or in the caching step is discarded, so the method returns whatever
					// objModel holds at that point: null if GetModel threw, or the loaded record
					// if only the config read or SetCache failed.
					objModel = dal.GetModel(lor_ID);
					// A null result is never cached, so a missing id goes to the data layer on
					// every call.
					if (objModel != null)
					{
						// The expiry is the current time plus the ModelCache setting in minutes;
						// for example, a setting of 30 makes the entry expire 30 minutes after
						// this call.
						int ModelCache = Utility.ConfigHelper.GetConfigInt("ModelCache");
						Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (MelnoLia.Data.Model.dorbefen_Lore)objModel;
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
		public List<MelnoLia.Data.Model.dorbefen_Lore> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the DataSet is converted; any further tables are ignored.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获得泛类对象列表
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_Lore> DataTableToList(DataTable dt)
		{
			// The result is never null; a table with no rows gives an empty list. Each row must
			// have all five columns read below, or the row indexer throws.
			List<MelnoLia.Data.Model.dorbefen_Lore> modelList = new List<MelnoLia.Data.Model.dorbefen_Lore>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Data.Model.dorbefen_Lore model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Data.Model.dorbefen_Lore();
					// A DBNull cell turns into an empty string, so a null or empty column is
					// skipped and the property keeps its default. Non-empty lor_ID and lor_AddTime
					// text goes through int.Parse and DateTime.Parse, which throw on text they
					// cannot read.
					if(dt.Rows[n]["lor_ID"].ToString()!="")
					{
						model.lor_ID=int.Parse(dt.Rows[n]["lor_ID"].ToString());
					}
					if(dt.Rows[n]["lor_Con"].ToString()!="")
					{
					model.lor_Con=dt.Rows[n]["lor_Con"].ToString();
					}
					if(dt.Rows[n]["lor_Url"].ToString()!="")
					{
					model.lor_Url=dt.Rows[n]["lor_Url"].ToString();
					}
					if(dt.Rows[n]["lor_TarGet"].ToString()!="")
					{
					model.lor_TarGet=dt.Rows[n]["lor_TarGet"].ToString();
					}
					if(dt.Rows[n]["lor_AddTime"].ToString()!="")
					{
						model.lor_AddTime=DateTime.Parse(dt.Rows[n]["lor_AddTime"].ToString());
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
			// Goes through this class's own GetList(string) rather than calling dal directly.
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
