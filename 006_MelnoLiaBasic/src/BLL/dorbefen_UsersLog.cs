/*
 * Gives callers one entry point to user log records, passing each add, read, update, delete, count
 * and paging call unchanged to the data-access object held in the dal field. Two methods do more
 * than forward. GetModelByCache checks a shared cache keyed by record id before asking the data
 * layer, and stores what it loads. DataTableToList turns the rows of a query result into model
 * objects. GetModelList and GetAllList are built on GetList, so any change to how GetList filters
 * also reaches them.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Data.Model;
namespace MelnoLia.Basic.BLL
{
	/// <summary>
	/// dorbefen_UsersLog
	/// </summary>
	public class dorbefen_UsersLog
	{
		/// <summary>
		/// Created with each instance and never replaced, so all data-layer calls made through one
		/// instance share this object.
		/// </summary>
		private readonly DAL.dorbefen_UsersLog dal=new DAL.dorbefen_UsersLog();
		public dorbefen_UsersLog()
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
		public bool Exists(int ul_ID)
		{
			return dal.Exists(ul_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_UsersLog model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MelnoLia.Data.Model.dorbefen_UsersLog model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ul_ID)
		{
			
			return dal.Delete(ul_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string ul_IDlist )
		{
			return dal.DeleteList(ul_IDlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_UsersLog GetModel(int ul_ID)
		{
			
			return dal.GetModel(ul_ID);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersLog GetModelByCache(int ul_ID)
        {
            // There is one cache entry per record id. For example, id 42 gives the key
            // "dorbefen_UsersLogModel-42", and the prefix keeps it apart from the other record
            // kinds.
            string CacheKey = "dorbefen_UsersLogModel-" + ul_ID;
            // A cache hit is returned as it is, without any call to the data layer.
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(ul_ID);
                    // Only a record that was found gets stored, so an id with no record goes to
                    // the data layer again on every call.
                    if (objModel != null)
                    {
                        // ModelCache is read from configuration as a number of minutes. With 30, a
                        // record loaded at 10:00 gets an absolute expiry of 10:30, and a zero
                        // TimeSpan is passed as the second timing argument.
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
 						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            // The cast turns the stored object back into the model type, and a null result stays
            // null.
            return (MelnoLia.Data.Model.dorbefen_UsersLog)objModel;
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
		public List<MelnoLia.Data.Model.dorbefen_UsersLog> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the returned DataSet is converted, so a query that yields
			// more tables loses the rest here.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获得实体列表。
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_UsersLog> DataTableToList(DataTable dt)
		{
			List<MelnoLia.Data.Model.dorbefen_UsersLog> modelList = new List<MelnoLia.Data.Model.dorbefen_UsersLog>();
			// An empty table skips the loop and gives an empty list, not null.
			int rowsCount = dt.Rows.Count; 
			if (rowsCount > 0)
			{
				MelnoLia.Data.Model.dorbefen_UsersLog model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Data.Model.dorbefen_UsersLog();
					// A column is copied only when its value is present and its text is not empty.
					// A database null prints as empty text, so the property keeps its default. A
					// column missing from the table makes the row indexer throw.
					if(dt.Rows[n]["ul_ID"]!=null && dt.Rows[n]["ul_ID"].ToString()!="")
					{
						// int.Parse throws on text that is not a whole number, which stops the
						// whole conversion rather than skipping the row.
						model.ul_ID=int.Parse(dt.Rows[n]["ul_ID"].ToString());
					}
					if(dt.Rows[n]["ul_Uid"]!=null && dt.Rows[n]["ul_Uid"].ToString()!="")
					{
						model.ul_Uid=int.Parse(dt.Rows[n]["ul_Uid"].ToString());
					}
					if(dt.Rows[n]["ul_Con"]!=null && dt.Rows[n]["ul_Con"].ToString()!="")
					{
					model.ul_Con=dt.Rows[n]["ul_Con"].ToString();
					}
					if(dt.Rows[n]["ul_Url"]!=null && dt.Rows[n]["ul_Url"].ToString()!="")
					{
					model.ul_Url=dt.Rows[n]["ul_Url"].ToString();
					}
					if(dt.Rows[n]["ul_Type"]!=null && dt.Rows[n]["ul_Type"].ToString()!="")
					{
					model.ul_Type=dt.Rows[n]["ul_Type"].ToString();
					}
					if(dt.Rows[n]["ul_AddTime"]!=null && dt.Rows[n]["ul_AddTime"].ToString()!="")
					{
						// DateTime.Parse reads the text in the current culture, so the stored
						// value must print in a form that culture can read back.
						model.ul_AddTime=DateTime.Parse(dt.Rows[n]["ul_AddTime"].ToString());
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
			// Reuses GetList with an empty filter string, so it returns whatever the data layer
			// gives for no condition.
			return GetList("");
		}

		/// <summary>
		/// 获得数据记录数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			return dal.GetRecordCount(strWhere);
		}
		/// <summary>
		/// 分页获得数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			// startIndex and endIndex reach the data layer unchanged; this class does no range
			// checks.
			return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
		}

		#endregion  BasicMethod
	}
}
