/*
 * Business-layer wrapper for resource records. It forwards lookups, inserts, updates, deletes,
 * counts and top-N or paged queries to the private dal, and it passes back the bool results of
 * Update, Delete and DeleteList unchanged. GetModelByCache checks DataCache before calling
 * dal.GetModel. DataTableToList is the row-to-model conversion behind GetModelList, and because it
 * is public it can convert any table that has the same column names.
 */
namespace MelnoLia.BLL
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using MelnoLia.Model;
	
	public class dorbefen_Res
	{
		/// <summary>
		/// Each instance builds one dal, and every method uses it; the class holds no other state.
		/// </summary>
		private readonly MelnoLia.DAL.dorbefen_Res dal=new MelnoLia.DAL.dorbefen_Res();
		public dorbefen_Res()
		{}
		#region  BasicMethod

		/// <summary>
		/// 获取最大的ID
		/// </summary>
		public int GetMaxId()
		{
		return dal.GetMaxId();
		}
		
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int res_ID)
		{
			return dal.Exists(res_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_Res model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MelnoLia.Model.dorbefen_Res model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int res_ID)
		{
			
			return dal.Delete(res_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string res_IDlist )
		{
			// The id list string goes to the dal unchanged, so its format is whatever
			// dal.DeleteList accepts.
			return dal.DeleteList(res_IDlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Res GetModel(int res_ID)
		{
			
			return dal.GetModel(res_ID);
		}
		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Model.dorbefen_Res GetModelByCache(int res_ID)
		{
			
			// One cache entry per id. For example, id 12 is stored under "dorbefen_ResModel-12".
			string CacheKey = "dorbefen_ResModel-" + res_ID;
			// On a miss the model is loaded and stored only if it is non-null, so an absent id is
			// looked up again on every call.
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// An exception from the dal or the config read is swallowed and leaves objModel
				// null, so callers get null for a failed load as well as for a missing record.
				try
				{
					objModel = dal.GetModel(res_ID);
					if (objModel != null)
					{
						// The expiry is absolute, ModelCache minutes from now, with a zero sliding
						// span: a setting of 10 keeps the entry for ten minutes.
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (MelnoLia.Model.dorbefen_Res)objModel;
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
		public List<MelnoLia.Model.dorbefen_Res> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the result is converted.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<MelnoLia.Model.dorbefen_Res> DataTableToList(DataTable dt)
		{
			List<MelnoLia.Model.dorbefen_Res> modelList = new List<MelnoLia.Model.dorbefen_Res>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_Res model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_Res();
					// A column is read only when its string form is non-empty. A NULL column
					// becomes "" through ToString, so that property, strings included, keeps the
					// model's initial value instead of being set to "".
					if(dt.Rows[n]["res_ID"]!=null && dt.Rows[n]["res_ID"].ToString()!="")
					{
						model.res_ID=int.Parse(dt.Rows[n]["res_ID"].ToString());
					}
					if(dt.Rows[n]["res_Title"]!=null && dt.Rows[n]["res_Title"].ToString()!="")
					{
					model.res_Title=dt.Rows[n]["res_Title"].ToString();
					}
					if(dt.Rows[n]["res_Con"]!=null && dt.Rows[n]["res_Con"].ToString()!="")
					{
					model.res_Con=dt.Rows[n]["res_Con"].ToString();
					}
					if(dt.Rows[n]["res_Url"]!=null && dt.Rows[n]["res_Url"].ToString()!="")
					{
					model.res_Url=dt.Rows[n]["res_Url"].ToString();
					}
					if(dt.Rows[n]["res_FileName"]!=null && dt.Rows[n]["res_FileName"].ToString()!="")
					{
					model.res_FileName=dt.Rows[n]["res_FileName"].ToString();
					}
					if(dt.Rows[n]["res_Key_Table"]!=null && dt.Rows[n]["res_Key_Table"].ToString()!="")
					{
					model.res_Key_Table=dt.Rows[n]["res_Key_Table"].ToString();
					}
					if(dt.Rows[n]["res_Key_Id"]!=null && dt.Rows[n]["res_Key_Id"].ToString()!="")
					{
						// int.Parse throws on text that is not numeric, and nothing here catches
						// that exception.
						model.res_Key_Id=int.Parse(dt.Rows[n]["res_Key_Id"].ToString());
					}
					if(dt.Rows[n]["res_AddTime"]!=null && dt.Rows[n]["res_AddTime"].ToString()!="")
					{
						model.res_AddTime=DateTime.Parse(dt.Rows[n]["res_AddTime"].ToString());
					}
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得全部数据记录
		/// </summary>
		public DataSet GetAllList()
		{
			return GetList("");
		}

		
		
		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// Returns the dal's count of rows that match strWhere, not a list.
			return dal.GetRecordCount(strWhere);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			// startIndex and endIndex are passed through unchanged, and dal.GetListByPage decides
			// how they bound the page.
			return dal.GetListByPage(strWhere,orderby,startIndex,endIndex);
		}
		#endregion  ExtensionMethod
	}
}
