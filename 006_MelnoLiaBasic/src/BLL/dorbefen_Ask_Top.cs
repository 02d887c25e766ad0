using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Data.Model;
using MelnoLia.Basic.DAL;
namespace MelnoLia.Basic.BLL
{
	/// <summary>
	/// 业务逻辑类 dorbefen_Ask_Top 的摘要说明。
	/// </summary>
	public class dorbefen_Ask_Top
	{
		/// <summary>
		/// Each instance creates its own data-access object, and all methods pass through to it.
		/// </summary>
		private readonly DAL.dorbefen_Ask_Top dal=new DAL.dorbefen_Ask_Top();
		public dorbefen_Ask_Top()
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
		public bool Exists(int ask_Top_ID)
		{
			return dal.Exists(ask_Top_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_Ask_Top model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MelnoLia.Data.Model.dorbefen_Ask_Top model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ask_Top_ID)
		{
			
			return dal.Delete(ask_Top_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string ask_Top_IDlist )
		{
			return dal.DeleteList(ask_Top_IDlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_Ask_Top GetModel(int ask_Top_ID)
		{
			
			return dal.GetModel(ask_Top_ID);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Ask_Top GetModelByCache(int ask_Top_ID)
        {
            
            // Keys combine a type prefix with the ID. For example, ID 7 gives
            // "dorbefen_Ask_TopModel-7".
            string CacheKey = "dorbefen_Ask_TopModel-" + ask_Top_ID;
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            // The database is read only on a miss. Null results are never cached, so absent IDs
            // hit the database on each call.
            if (objModel == null)
            {
                // Exceptions are swallowed, so a failure looks to the caller like a missing
                // record: null.
                try
                {
                    objModel = dal.GetModel(ask_Top_ID);
                    if (objModel != null)
                    {
                        // The lifetime is "ModelCache" minutes, absolute from the time of storing.
                        // For example, 5 means the entry expires five minutes after it is stored.
                        // TimeSpan.Zero means reads do not renew it.
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
                        MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            return (MelnoLia.Data.Model.dorbefen_Ask_Top)objModel;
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
		public List<MelnoLia.Data.Model.dorbefen_Ask_Top> GetModelList(string strWhere)
		{
			// Only the first table in the set is converted.
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable转换成实体列表
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_Ask_Top> DataTableToList(DataTable dt)
		{
			List<MelnoLia.Data.Model.dorbefen_Ask_Top> modelList = new List<MelnoLia.Data.Model.dorbefen_Ask_Top>();
			// Zero rows give an empty list rather than null.
			int rowsCount=dt.Rows.Count; 
			if(rowsCount>0)
			{
				MelnoLia.Data.Model.dorbefen_Ask_Top model;
				for(int n=0;n<rowsCount;n++)
				{
					model=new MelnoLia.Data.Model.dorbefen_Ask_Top();
					// Null columns arrive as DBNull, whose ToString is "", so they are skipped and
					// the property keeps its default. A column absent from the table throws.
					if(dt.Rows[n]["ask_Top_ID"]!=null && dt.Rows[n]["ask_Top_ID"].ToString()!="")
					{
						model.ask_Top_ID=int.Parse(dt.Rows[n]["ask_Top_ID"].ToString());
					}
					if(dt.Rows[n]["ask_Top_Title"]!=null && dt.Rows[n]["ask_Top_Title"].ToString()!="")
					{
					model.ask_Top_Title=dt.Rows[n]["ask_Top_Title"].ToString();
					}
					if(dt.Rows[n]["ask_Top_Con"]!=null && dt.Rows[n]["ask_Top_Con"].ToString()!="")
					{
					model.ask_Top_Con=dt.Rows[n]["ask_Top_Con"].ToString();
					}
					if(dt.Rows[n]["ask_Author"]!=null && dt.Rows[n]["ask_Author"].ToString()!="")
					{
					model.ask_Author=dt.Rows[n]["ask_Author"].ToString();
					}
					if(dt.Rows[n]["ask_Pv"]!=null && dt.Rows[n]["ask_Pv"].ToString()!="")
					{
						// The numeric columns here use int.Parse, so a value outside the int range
						// or with non-digit text throws and no list is returned.
						model.ask_Pv=int.Parse(dt.Rows[n]["ask_Pv"].ToString());
					}
					if(dt.Rows[n]["ask_State"]!=null && dt.Rows[n]["ask_State"].ToString()!="")
					{
						model.ask_State=int.Parse(dt.Rows[n]["ask_State"].ToString());
					}
					if(dt.Rows[n]["ask_Int"]!=null && dt.Rows[n]["ask_Int"].ToString()!="")
					{
						model.ask_Int=int.Parse(dt.Rows[n]["ask_Int"].ToString());
					}
					if(dt.Rows[n]["ask_Cla_Id"]!=null && dt.Rows[n]["ask_Cla_Id"].ToString()!="")
					{
						model.ask_Cla_Id=int.Parse(dt.Rows[n]["ask_Cla_Id"].ToString());
					}
					if(dt.Rows[n]["ask_Ar"]!=null && dt.Rows[n]["ask_Ar"].ToString()!="")
					{
						model.ask_Ar=int.Parse(dt.Rows[n]["ask_Ar"].ToString());
					}
					if(dt.Rows[n]["ask_Cip"]!=null && dt.Rows[n]["ask_Cip"].ToString()!="")
					{
					model.ask_Cip=dt.Rows[n]["ask_Cip"].ToString();
					}
					if(dt.Rows[n]["ask_Top_AddTime"]!=null && dt.Rows[n]["ask_Top_AddTime"].ToString()!="")
					{
						// DateTime.Parse uses the current culture's date format.
						model.ask_Top_AddTime=DateTime.Parse(dt.Rows[n]["ask_Top_AddTime"].ToString());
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
			// Passing an empty filter lists every row.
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
