/*
 * Handles a second kind of user message record, which adds a title and a state number to the shown
 * fields. Each add, read, update, delete, count and paging call goes straight to the data-access
 * object in the dal field. Reads by id can go through GetModelByCache, which keeps loaded records
 * in a shared cache for a configured number of minutes. DataTableToList converts query rows to
 * model objects and backs GetModelList, which takes its rows from GetList.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Data.Model;
namespace MelnoLia.Basic.BLL
{
	/// <summary>
	/// dorbefen_UsersMessaggio
	/// </summary>
	public class dorbefen_UsersMessaggio
	{
		/// <summary>
		/// Built with the instance and never swapped, so one instance always talks to the same
		/// data-access object.
		/// </summary>
		private readonly DAL.dorbefen_UsersMessaggio dal=new DAL.dorbefen_UsersMessaggio();
		public dorbefen_UsersMessaggio()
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
		public bool Exists(int m_ID)
		{
			return dal.Exists(m_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_UsersMessaggio model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MelnoLia.Data.Model.dorbefen_UsersMessaggio model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int m_ID)
		{
			
			return dal.Delete(m_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string m_IDlist )
		{
			return dal.DeleteList(m_IDlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_UsersMessaggio GetModel(int m_ID)
		{
			
			return dal.GetModel(m_ID);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersMessaggio GetModelByCache(int m_ID)
        {
            // The key joins a fixed prefix and the id, so id 15 becomes
            // "dorbefen_UsersMessaggioModel-15". Other record kinds use other prefixes.
            string CacheKey = "dorbefen_UsersMessaggioModel-" + m_ID;
            // A cached object is returned straight away with no data-layer call.
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    // Reached only on a miss. Nothing is stored when no record is found, so such
                    // ids are looked up afresh on each call.
                    objModel = dal.GetModel(m_ID);
                    if (objModel != null)
                    {
                        // The expiry is absolute: now plus the configured ModelCache minutes. A
                        // value of 60 keeps a record loaded at 9:15 until 10:15. A zero TimeSpan
                        // fills the second timing argument.
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
 						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            // The cast recovers the model type, and a null result remains null.
            return (MelnoLia.Data.Model.dorbefen_UsersMessaggio)objModel;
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
		public List<MelnoLia.Data.Model.dorbefen_UsersMessaggio> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// The rows come from the first table of the DataSet only.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获得实体列表。
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_UsersMessaggio> DataTableToList(DataTable dt)
		{
			List<MelnoLia.Data.Model.dorbefen_UsersMessaggio> modelList = new List<MelnoLia.Data.Model.dorbefen_UsersMessaggio>();
			// No rows means the loop never runs, and the caller gets an empty list, not null.
			int rowsCount = dt.Rows.Count; 
			if (rowsCount > 0)
			{
				MelnoLia.Data.Model.dorbefen_UsersMessaggio model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Data.Model.dorbefen_UsersMessaggio();
					// A property is set only when its column holds a value whose text is not
					// empty. A database null prints as empty text and so leaves the default in
					// place. A column absent from the table throws in the row indexer.
					if(dt.Rows[n]["m_ID"]!=null && dt.Rows[n]["m_ID"].ToString()!="")
					{
						model.m_ID=int.Parse(dt.Rows[n]["m_ID"].ToString());
					}
					if(dt.Rows[n]["m_Title"]!=null && dt.Rows[n]["m_Title"].ToString()!="")
					{
					model.m_Title=dt.Rows[n]["m_Title"].ToString();
					}
					if(dt.Rows[n]["m_Con"]!=null && dt.Rows[n]["m_Con"].ToString()!="")
					{
					model.m_Con=dt.Rows[n]["m_Con"].ToString();
					}
					if(dt.Rows[n]["m_Send_Uid"]!=null && dt.Rows[n]["m_Send_Uid"].ToString()!="")
					{
						model.m_Send_Uid=int.Parse(dt.Rows[n]["m_Send_Uid"].ToString());
					}
					if(dt.Rows[n]["m_Post_Uid"]!=null && dt.Rows[n]["m_Post_Uid"].ToString()!="")
					{
						model.m_Post_Uid=int.Parse(dt.Rows[n]["m_Post_Uid"].ToString());
					}
					// m_State is parsed as a whole number, and int.Parse throws on any other text,
					// which aborts the conversion of all rows.
					if(dt.Rows[n]["m_State"]!=null && dt.Rows[n]["m_State"].ToString()!="")
					{
						model.m_State=int.Parse(dt.Rows[n]["m_State"].ToString());
					}
					if(dt.Rows[n]["m_AddTime"]!=null && dt.Rows[n]["m_AddTime"].ToString()!="")
					{
						// DateTime.Parse reads the text using the current culture.
						model.m_AddTime=DateTime.Parse(dt.Rows[n]["m_AddTime"].ToString());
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
			// GetList is called with an empty filter string.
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
			// Start and end indexes go to the data layer unchanged, with no check here that start
			// comes before end.
			return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
		}

		#endregion  BasicMethod
	}
}
