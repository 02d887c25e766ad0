using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Data.Model;
using MelnoLia.Basic.DAL;
namespace MelnoLia.Basic.BLL
{
	/// <summary>
	/// 业务逻辑类 dorbefen_Ask_Key 的摘要说明。
	/// </summary>
	public class dorbefen_Ask_Key
	{
		/// <summary>
		/// Each instance creates its own data-access object, and every method below hands work to
		/// it.
		/// </summary>
		private readonly DAL.dorbefen_Ask_Key dal=new DAL.dorbefen_Ask_Key();
		public dorbefen_Ask_Key()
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
		public bool Exists(int ask_Key_ID)
		{
			return dal.Exists(ask_Key_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(MelnoLia.Data.Model.dorbefen_Ask_Key model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
        public bool Update(MelnoLia.Data.Model.dorbefen_Ask_Key model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ask_Key_ID)
		{
			
			return dal.Delete(ask_Key_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string ask_Key_IDlist )
		{
			return dal.DeleteList(ask_Key_IDlist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public MelnoLia.Data.Model.dorbefen_Ask_Key GetModel(int ask_Key_ID)
		{
			
			return dal.GetModel(ask_Key_ID);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_Ask_Key GetModelByCache(int ask_Key_ID)
        {
            
            // Keys are a type prefix plus the ID. For example, ID 12 gives "dorbefen_Ask_KeyModel-12",
            // which keeps them apart from the other tables' entries.
            string CacheKey = "dorbefen_Ask_KeyModel-" + ask_Key_ID;
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            // Only a miss goes to the database. Null results are not cached, so a missing ID is
            // queried every time.
            if (objModel == null)
            {
                // Every exception here is swallowed, so a failed lookup returns null, the same as
                // a record that was not found.
                try
                {
                    objModel = dal.GetModel(ask_Key_ID);
                    if (objModel != null)
                    {
                        // Entries live for "ModelCache" minutes from the moment they are stored.
                        // For example, 10 means ten minutes whether or not they are read.
                        // TimeSpan.Zero turns off sliding expiry.
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
                        MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            return (MelnoLia.Data.Model.dorbefen_Ask_Key)objModel;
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
        public List<MelnoLia.Data.Model.dorbefen_Ask_Key> GetModelList(string strWhere)
		{
			// Only the first table of the returned set is used.
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable转换成实体列表
		/// </summary>
        public List<MelnoLia.Data.Model.dorbefen_Ask_Key> DataTableToList(DataTable dt)
		{
			List<MelnoLia.Data.Model.dorbefen_Ask_Key> modelList = new List<MelnoLia.Data.Model.dorbefen_Ask_Key>();
			// With no rows the method returns an empty list, never null.
			int rowsCount=dt.Rows.Count; 
			if(rowsCount>0)
			{
				MelnoLia.Data.Model.dorbefen_Ask_Key model;
				for(int n=0;n<rowsCount;n++)
				{
					model=new MelnoLia.Data.Model.dorbefen_Ask_Key();
					// A DBNull value prints as "", so null columns leave the property at its
					// default. A missing column name throws.
					if(dt.Rows[n]["ask_Key_ID"]!=null && dt.Rows[n]["ask_Key_ID"].ToString()!="")
					{
						model.ask_Key_ID=int.Parse(dt.Rows[n]["ask_Key_ID"].ToString());
					}
					if(dt.Rows[n]["ask_Key_Con"]!=null && dt.Rows[n]["ask_Key_Con"].ToString()!="")
					{
					model.ask_Key_Con=dt.Rows[n]["ask_Key_Con"].ToString();
					}
					if(dt.Rows[n]["ask_Key_Top_Id"]!=null && dt.Rows[n]["ask_Key_Top_Id"].ToString()!="")
					{
						// int.Parse throws on any text that is not a whole number, and that stops
						// the conversion of the whole table.
						model.ask_Key_Top_Id=int.Parse(dt.Rows[n]["ask_Key_Top_Id"].ToString());
					}
					if(dt.Rows[n]["ask_Key_Author"]!=null && dt.Rows[n]["ask_Key_Author"].ToString()!="")
					{
					model.ask_Key_Author=dt.Rows[n]["ask_Key_Author"].ToString();
					}
					if(dt.Rows[n]["ask_Key_State"]!=null && dt.Rows[n]["ask_Key_State"].ToString()!="")
					{
						model.ask_Key_State=int.Parse(dt.Rows[n]["ask_Key_State"].ToString());
					}
					if(dt.Rows[n]["ask_Key_Ar"]!=null && dt.Rows[n]["ask_Key_Ar"].ToString()!="")
					{
						model.ask_Key_Ar=int.Parse(dt.Rows[n]["ask_Key_Ar"].ToString());
					}
					if(dt.Rows[n]["ask_Key_Cip"]!=null && dt.Rows[n]["ask_Key_Cip"].ToString()!="")
					{
					model.ask_Key_Cip=dt.Rows[n]["ask_Key_Cip"].ToString();
					}
					if(dt.Rows[n]["ask_Key_AddiTme"]!=null && dt.Rows[n]["ask_Key_AddiTme"].ToString()!="")
					{
						// The column is read under the name "ask_Key_AddiTme" exactly as written.
						// Parsing uses the current culture.
						model.ask_Key_AddiTme=DateTime.Parse(dt.Rows[n]["ask_Key_AddiTme"].ToString());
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
			// An empty filter returns all rows.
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
