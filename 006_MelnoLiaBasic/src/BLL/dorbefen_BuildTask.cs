using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Data.Model;
using MelnoLia.Basic.DAL;
namespace MelnoLia.Basic.BLL
{
	/// <summary>
	/// 业务逻辑类 dorbefen_BuildTask 的摘要说明。
	/// </summary>
	public class dorbefen_BuildTask
	{
		/// <summary>
		/// Each instance creates its own data-access object, and every method delegates to it.
		/// </summary>
		private readonly DAL.dorbefen_BuildTask dal=new DAL.dorbefen_BuildTask();
		public dorbefen_BuildTask()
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
		public bool Exists(int bt_ID)
		{
			return dal.Exists(bt_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_BuildTask model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MelnoLia.Data.Model.dorbefen_BuildTask model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int bt_ID)
		{
			
			return dal.Delete(bt_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string bt_IDlist )
		{
			return dal.DeleteList(bt_IDlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_BuildTask GetModel(int bt_ID)
		{
			
			return dal.GetModel(bt_ID);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_BuildTask GetModelByCache(int bt_ID)
        {
            
            // Keys are a type prefix plus the ID. For example, ID 42 gives
            // "dorbefen_BuildTaskModel-42".
            string CacheKey = "dorbefen_BuildTaskModel-" + bt_ID;
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            // Only a miss reads the database. Null results are not stored, so lookups of missing
            // task IDs always query.
            if (objModel == null)
            {
                // Any exception is swallowed, and the method then returns null just as for a
                // record that was not found.
                try
                {
                    objModel = dal.GetModel(bt_ID);
                    if (objModel != null)
                    {
                        // Entries expire "ModelCache" minutes after they are stored, no matter how
                        // often they are read. For example, 15 means 15 minutes. A cached task
                        // therefore may not show a state change made within that window.
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
                        MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            return (MelnoLia.Data.Model.dorbefen_BuildTask)objModel;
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
		public List<MelnoLia.Data.Model.dorbefen_BuildTask> GetModelList(string strWhere)
		{
			// Only the first table of the set is converted.
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable转换成实体列表
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_BuildTask> DataTableToList(DataTable dt)
		{
			List<MelnoLia.Data.Model.dorbefen_BuildTask> modelList = new List<MelnoLia.Data.Model.dorbefen_BuildTask>();
			// An empty table gives an empty list, not null.
			int rowsCount=dt.Rows.Count; 
			if(rowsCount>0)
			{
				MelnoLia.Data.Model.dorbefen_BuildTask model;
				for(int n=0;n<rowsCount;n++)
				{
					model=new MelnoLia.Data.Model.dorbefen_BuildTask();
					// DBNull prints as "", so null columns leave the property at its default. A
					// missing column throws.
					if(dt.Rows[n]["bt_ID"]!=null && dt.Rows[n]["bt_ID"].ToString()!="")
					{
						model.bt_ID=int.Parse(dt.Rows[n]["bt_ID"].ToString());
					}
					if(dt.Rows[n]["bt_Gid"]!=null && dt.Rows[n]["bt_Gid"].ToString()!="")
					{
					model.bt_Gid=dt.Rows[n]["bt_Gid"].ToString();
					}
					if(dt.Rows[n]["bt_Body"]!=null && dt.Rows[n]["bt_Body"].ToString()!="")
					{
					model.bt_Body=dt.Rows[n]["bt_Body"].ToString();
					}
					if(dt.Rows[n]["bt_Body_Id"]!=null && dt.Rows[n]["bt_Body_Id"].ToString()!="")
					{
						model.bt_Body_Id=int.Parse(dt.Rows[n]["bt_Body_Id"].ToString());
					}
					if(dt.Rows[n]["bt_Body_Act"]!=null && dt.Rows[n]["bt_Body_Act"].ToString()!="")
					{
					model.bt_Body_Act=dt.Rows[n]["bt_Body_Act"].ToString();
					}
					if(dt.Rows[n]["bt_State"]!=null && dt.Rows[n]["bt_State"].ToString()!="")
					{
						model.bt_State=int.Parse(dt.Rows[n]["bt_State"].ToString());
					}
					if(dt.Rows[n]["bt_Refer"]!=null && dt.Rows[n]["bt_Refer"].ToString()!="")
					{
					model.bt_Refer=dt.Rows[n]["bt_Refer"].ToString();
					}
					if(dt.Rows[n]["bt_AddTime"]!=null && dt.Rows[n]["bt_AddTime"].ToString()!="")
					{
						model.bt_AddTime=DateTime.Parse(dt.Rows[n]["bt_AddTime"].ToString());
					}
					// A null "bt_FulTime" leaves the property at its default value. Non-null
					// values are parsed with the current culture.
					if(dt.Rows[n]["bt_FulTime"]!=null && dt.Rows[n]["bt_FulTime"].ToString()!="")
					{
						model.bt_FulTime=DateTime.Parse(dt.Rows[n]["bt_FulTime"].ToString());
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
			// An empty filter selects all tasks.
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
