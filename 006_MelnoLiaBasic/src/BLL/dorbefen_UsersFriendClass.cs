/*
 * Forwards create, read, update, delete and listing calls for dorbefen_UsersFriendClass records to
 * the matching DAL class. GetModelByCache adds a lookup in MelnoLia.Utility.DataCache ahead of the
 * database read. DataTableToList maps the four columns of each row into a model for GetModelList.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Data.Model;
using MelnoLia.Basic.DAL;
namespace MelnoLia.Basic.BLL
{
	/// <summary>
	/// dorbefen_UsersFriendClass
	/// </summary>
	public class dorbefen_UsersFriendClass
	{
		/// <summary>
		/// Created once per business object and used by every method below.
		/// </summary>
		private readonly MelnoLia.Basic.DAL.dorbefen_UsersFriendClass dal=new MelnoLia.Basic.DAL.dorbefen_UsersFriendClass();
		public dorbefen_UsersFriendClass()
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
		public bool Exists(int ufc_ID)
		{
			return dal.Exists(ufc_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_UsersFriendClass model)
		{
			// The result of dal.Add is returned as is, with no checks on the model first.
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MelnoLia.Data.Model.dorbefen_UsersFriendClass model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ufc_ID)
		{
			
			return dal.Delete(ufc_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string ufc_IDlist )
		{
			return dal.DeleteList(ufc_IDlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_UsersFriendClass GetModel(int ufc_ID)
		{
			return dal.GetModel(ufc_ID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_UsersFriendClass GetModelByCache(int ufc_ID)
		{
			
			// For example, ID 3 gives "dorbefen_UsersFriendClassModel-3". The prefix is unique among
			// the cached entity types.
			string CacheKey = "dorbefen_UsersFriendClassModel-" + ufc_ID;
			// A cached object is returned directly; only a miss reaches the DAL.
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					// Exceptions from loading, reading ModelCache or storing are caught and
					// dropped, leaving objModel null or uncached.
					objModel = dal.GetModel(ufc_ID);
					if (objModel != null)
					{
						// Entries expire ModelCache minutes after being stored, for example 15
						// minutes for a setting of 15.
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// Null comes back for an ID with no record, and such misses are not cached.
			return (MelnoLia.Data.Model.dorbefen_UsersFriendClass)objModel;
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
		public List<MelnoLia.Data.Model.dorbefen_UsersFriendClass> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Reads only the first table of the returned DataSet.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_UsersFriendClass> DataTableToList(DataTable dt)
		{
			List<MelnoLia.Data.Model.dorbefen_UsersFriendClass> modelList = new List<MelnoLia.Data.Model.dorbefen_UsersFriendClass>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Data.Model.dorbefen_UsersFriendClass model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Data.Model.dorbefen_UsersFriendClass();
					// Each field is set only when the cell is non-null with non-empty text; a
					// DBNull cell leaves the default, and an unparseable number throws out of the
					// method.
					if(dt.Rows[n]["ufc_ID"]!=null && dt.Rows[n]["ufc_ID"].ToString()!="")
					{
						model.ufc_ID=int.Parse(dt.Rows[n]["ufc_ID"].ToString());
					}
					if(dt.Rows[n]["ufc_Name"]!=null && dt.Rows[n]["ufc_Name"].ToString()!="")
					{
						model.ufc_Name=dt.Rows[n]["ufc_Name"].ToString();
					}
					if(dt.Rows[n]["ufc_Uid"]!=null && dt.Rows[n]["ufc_Uid"].ToString()!="")
					{
						model.ufc_Uid=int.Parse(dt.Rows[n]["ufc_Uid"].ToString());
					}
					if(dt.Rows[n]["ufc_AddTime"]!=null && dt.Rows[n]["ufc_AddTime"].ToString()!="")
					{
						// DateTime.Parse follows the current culture's date rules.
						model.ufc_AddTime=DateTime.Parse(dt.Rows[n]["ufc_AddTime"].ToString());
					}
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得所有数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Routes through GetList with an empty filter rather than calling the DAL itself.
			return GetList("");
		}

		/// <summary>
		/// 获得数据总行数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			return dal.GetRecordCount(strWhere);
		}
		/// <summary>
		/// 分页方法
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			return dal.GetListByPage( strWhere,  orderby,  startIndex,  endIndex);
		}
 
		#endregion  BasicMethod
	}
}
