/*
 * Passes CRUD, existence, count, list and paging calls for dorbefen_MenuTree records to the
 * matching data-access object, and returns what it gives back. GetModelByCache puts
 * Utility.DataCache in front of single-record loads and stores only records that were found.
 * DataTableToList maps rows to models column by column, and GetModelList feeds it the first table
 * returned by GetList.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Basic.DAL;
using MelnoLia.Data.Model;
namespace MelnoLia.Basic.BLL
{
	/// <summary>
	/// dorbefen_MenuTree
	/// </summary>
	public class dorbefen_MenuTree
	{
		/// <summary>
		/// One data-access instance is created per instance of this class, and all storage calls
		/// share it.
		/// </summary>
		private readonly MelnoLia.Basic.DAL.dorbefen_MenuTree dal=new MelnoLia.Basic.DAL.dorbefen_MenuTree();
		public dorbefen_MenuTree()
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
		public bool Exists(int Id)
		{
			return dal.Exists(Id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_MenuTree model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MelnoLia.Data.Model.dorbefen_MenuTree model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int Id)
		{
			
			return dal.Delete(Id);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string Idlist )
		{
			return dal.DeleteList(Idlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_MenuTree GetModel(int Id)
		{
			
			return dal.GetModel(Id);
		}
		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_MenuTree GetModelByCache(int Id)
		{
			
			// Keys combine the type name and id. For example, id 12 gives "dorbefen_MenuTreeModel-12".
			string CacheKey = "dorbefen_MenuTreeModel-" + Id;
			object objModel = Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					// A miss loads the record from the data layer. The empty catch below discards
					// any exception, so the caller gets null if this load threw, or the loaded
					// record if only the caching step threw.
					objModel = dal.GetModel(Id);
					// Absent records are not stored, so repeated lookups of a missing Id keep
					// reaching the data layer.
					if (objModel != null)
					{
						// The expiry is now plus ModelCache minutes from config; a value of 10
						// gives an entry that expires 10 minutes after this call.
						int ModelCache = Utility.ConfigHelper.GetConfigInt("ModelCache");
						Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (MelnoLia.Data.Model.dorbefen_MenuTree)objModel;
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
		public List<MelnoLia.Data.Model.dorbefen_MenuTree> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only Tables[0] of the returned DataSet is converted.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获得泛类对象列表
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_MenuTree> DataTableToList(DataTable dt)
		{
			// Returns an empty list, not null, for a table with no rows. Every row must carry all
			// thirteen columns read below, or the indexer throws.
			List<MelnoLia.Data.Model.dorbefen_MenuTree> modelList = new List<MelnoLia.Data.Model.dorbefen_MenuTree>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Data.Model.dorbefen_MenuTree model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Data.Model.dorbefen_MenuTree();
					// A DBNull cell becomes an empty string, so the property is left at its
					// default instead of being parsed.
					if(dt.Rows[n]["Id"].ToString()!="")
					{
						model.Id=int.Parse(dt.Rows[n]["Id"].ToString());
					}
					if(dt.Rows[n]["Guid"].ToString()!="")
					{
					model.Guid=dt.Rows[n]["Guid"].ToString();
					}
					if(dt.Rows[n]["Name"].ToString()!="")
					{
					model.Name=dt.Rows[n]["Name"].ToString();
					}
					if(dt.Rows[n]["NameCn"].ToString()!="")
					{
					model.NameCn=dt.Rows[n]["NameCn"].ToString();
					}
					if(dt.Rows[n]["PGuid"].ToString()!="")
					{
					model.PGuid=dt.Rows[n]["PGuid"].ToString();
					}
					if(dt.Rows[n]["Href"].ToString()!="")
					{
					model.Href=dt.Rows[n]["Href"].ToString();
					}
					if(dt.Rows[n]["Target"].ToString()!="")
					{
					model.Target=dt.Rows[n]["Target"].ToString();
					}
					if(dt.Rows[n]["Tax"].ToString()!="")
					{
						// Tax and MenuTreeId go through int.Parse, so text such as "3" becomes 3,
						// while non-numeric text throws FormatException and ends the whole
						// conversion.
						model.Tax=int.Parse(dt.Rows[n]["Tax"].ToString());
					}
					if(dt.Rows[n]["MenuTreeId"].ToString()!="")
					{
						model.MenuTreeId=int.Parse(dt.Rows[n]["MenuTreeId"].ToString());
					}
					if(dt.Rows[n]["Pic"].ToString()!="")
					{
					model.Pic=dt.Rows[n]["Pic"].ToString();
					}
					if(dt.Rows[n]["OnClick"].ToString()!="")
					{
					model.OnClick=dt.Rows[n]["OnClick"].ToString();
					}
					if(dt.Rows[n]["AddTime"].ToString()!="")
					{
						// AddTime and UpTime go through DateTime.Parse, which reads the text in
						// the current culture and throws when the format does not match.
						model.AddTime=DateTime.Parse(dt.Rows[n]["AddTime"].ToString());
					}
					if(dt.Rows[n]["UpTime"].ToString()!="")
					{
						model.UpTime=DateTime.Parse(dt.Rows[n]["UpTime"].ToString());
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
			// Goes through this class's one-argument GetList, so the two always return the same
			// thing.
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
