using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Data.Model;
using MelnoLia.Basic.DAL;

namespace MelnoLia.Basic.BLL
{
	/// <summary>
	/// 业务逻辑类 dorbefen_Ask_Class 的摘要说明。
	/// </summary>
	public class dorbefen_Ask_Class
	{
		/// <summary>
		/// Each instance creates its own data-access object, and every method below hands work to
		/// it.
		/// </summary>
		private readonly DAL.dorbefen_Ask_Class dal=new DAL.dorbefen_Ask_Class();
		public dorbefen_Ask_Class()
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
		public bool Exists(int ask_Class_ID)
		{
			return dal.Exists(ask_Class_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_Ask_Class model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MelnoLia.Data.Model.dorbefen_Ask_Class model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ask_Class_ID)
		{
			
			return dal.Delete(ask_Class_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string ask_Class_IDlist )
		{
			return dal.DeleteList(ask_Class_IDlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_Ask_Class GetModel(int ask_Class_ID)
		{
			
			return dal.GetModel(ask_Class_ID);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Ask_Class GetModelByCache(int ask_Class_ID)
        {
            
            // Keys are built from a type prefix plus the ID. For example, ID 5 gives
            // "dorbefen_Ask_ClassModel-5", so entries from different tables never collide.
            string CacheKey = "dorbefen_Ask_ClassModel-" + ask_Class_ID;
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            // Only a cache miss reaches the database. A record that was not found is not stored,
            // so every lookup of a missing ID queries again.
            if (objModel == null)
            {
                // Any exception from the lookup or caching is swallowed, so the caller gets null
                // just as it would for a missing record.
                try
                {
                    objModel = dal.GetModel(ask_Class_ID);
                    if (objModel != null)
                    {
                        // "ModelCache" is read as minutes of absolute lifetime. For example, 30
                        // keeps the entry until 30 minutes after it is stored. TimeSpan.Zero means
                        // reads do not extend it.
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
                        MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            return (MelnoLia.Data.Model.dorbefen_Ask_Class)objModel;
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
		public List<MelnoLia.Data.Model.dorbefen_Ask_Class> GetModelList(string strWhere)
		{
			// Only the first table of the returned set is converted.
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable转换成实体列表
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_Ask_Class> DataTableToList(DataTable dt)
		{
			List<MelnoLia.Data.Model.dorbefen_Ask_Class> modelList = new List<MelnoLia.Data.Model.dorbefen_Ask_Class>();
			// An empty table gives an empty list, never null.
			int rowsCount=dt.Rows.Count; 
			if(rowsCount>0)
			{
				MelnoLia.Data.Model.dorbefen_Ask_Class model;
				for(int n=0;n<rowsCount;n++)
				{
					model=new MelnoLia.Data.Model.dorbefen_Ask_Class();
					// DBNull turns into "" through ToString, so null columns are skipped and the
					// property keeps its default. A column missing from the table throws instead.
					if(dt.Rows[n]["ask_Class_ID"]!=null && dt.Rows[n]["ask_Class_ID"].ToString()!="")
					{
						model.ask_Class_ID=int.Parse(dt.Rows[n]["ask_Class_ID"].ToString());
					}
					if(dt.Rows[n]["ask_Class_Name"]!=null && dt.Rows[n]["ask_Class_Name"].ToString()!="")
					{
					model.ask_Class_Name=dt.Rows[n]["ask_Class_Name"].ToString();
					}
					if(dt.Rows[n]["ask_Class_Parent_Id"]!=null && dt.Rows[n]["ask_Class_Parent_Id"].ToString()!="")
					{
					// The parent ID is kept as text, not parsed to an int.
					model.ask_Class_Parent_Id=dt.Rows[n]["ask_Class_Parent_Id"].ToString();
					}
					if(dt.Rows[n]["ask_Class_AddTime"]!=null && dt.Rows[n]["ask_Class_AddTime"].ToString()!="")
					{
						// DateTime.Parse follows the current culture, so the stored text must
						// match it or this throws.
						model.ask_Class_AddTime=DateTime.Parse(dt.Rows[n]["ask_Class_AddTime"].ToString());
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
			// An empty filter asks for every row.
			return GetList("");
		}

		/// <summary>
		/// 获得记录总数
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
