/*
 * Serves voting item records, each holding item text, a number named uvi_Choose, a number named
 * uvi_Uv_Id and an add time. Add, read, update, delete, count and paging calls are passed
 * unchanged to the data-access object in the dal field. GetModelByCache puts a shared,
 * time-limited cache keyed by item id in front of single-record reads. DataTableToList converts
 * query rows into model objects and is used by GetModelList on what GetList returns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Data.Model;
namespace MelnoLia.Basic.BLL
{
	/// <summary>
	/// dorbefen_UsersVotingItem
	/// </summary>
	public class dorbefen_UsersVotingItem
	{
		/// <summary>
		/// One data-access object is created per instance and used for all of its forwarded calls.
		/// </summary>
		private readonly DAL.dorbefen_UsersVotingItem dal=new DAL.dorbefen_UsersVotingItem();
		public dorbefen_UsersVotingItem()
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
		public bool Exists(int uvi_ID)
		{
			return dal.Exists(uvi_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_UsersVotingItem model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MelnoLia.Data.Model.dorbefen_UsersVotingItem model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int uvi_ID)
		{
			
			return dal.Delete(uvi_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string uvi_IDlist )
		{
			return dal.DeleteList(uvi_IDlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_UsersVotingItem GetModel(int uvi_ID)
		{
			
			return dal.GetModel(uvi_ID);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersVotingItem GetModelByCache(int uvi_ID)
        {
            // Keyed per id, for example "dorbefen_UsersVotingItemModel-9" for id 9. The prefix
            // separates it from the other cached kinds.
            string CacheKey = "dorbefen_UsersVotingItemModel-" + uvi_ID;
            // A cached item is returned directly, with no data-layer call.
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    // Only a miss reaches the data layer. A record that is not found is left out
                    // of the cache, so the same id is fetched again next time.
                    objModel = dal.GetModel(uvi_ID);
                    if (objModel != null)
                    {
                        // The entry expires a fixed ModelCache minutes after loading. With 20, an
                        // item loaded at 8:40 expires at 9:00, and a zero TimeSpan is passed for
                        // the second timing argument.
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
 						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            // The cast restores the model type, and a null result stays null.
            return (MelnoLia.Data.Model.dorbefen_UsersVotingItem)objModel;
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
		public List<MelnoLia.Data.Model.dorbefen_UsersVotingItem> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table in the DataSet is mapped.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获得实体列表。
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_UsersVotingItem> DataTableToList(DataTable dt)
		{
			List<MelnoLia.Data.Model.dorbefen_UsersVotingItem> modelList = new List<MelnoLia.Data.Model.dorbefen_UsersVotingItem>();
			// Zero rows leaves the list empty, and the empty list is still returned.
			int rowsCount = dt.Rows.Count; 
			if (rowsCount > 0)
			{
				MelnoLia.Data.Model.dorbefen_UsersVotingItem model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Data.Model.dorbefen_UsersVotingItem();
					// A property is filled only from a present value with text that is not empty.
					// A database null prints as empty text, so the property keeps its default. A
					// missing column throws.
					if(dt.Rows[n]["uvi_ID"]!=null && dt.Rows[n]["uvi_ID"].ToString()!="")
					{
						model.uvi_ID=int.Parse(dt.Rows[n]["uvi_ID"].ToString());
					}
					if(dt.Rows[n]["uvi_Item"]!=null && dt.Rows[n]["uvi_Item"].ToString()!="")
					{
					model.uvi_Item=dt.Rows[n]["uvi_Item"].ToString();
					}
					if(dt.Rows[n]["uvi_Choose"]!=null && dt.Rows[n]["uvi_Choose"].ToString()!="")
					{
						// int.Parse throws on text that is not a whole number, and that stops the
						// conversion for the whole table.
						model.uvi_Choose=int.Parse(dt.Rows[n]["uvi_Choose"].ToString());
					}
					if(dt.Rows[n]["uvi_Uv_Id"]!=null && dt.Rows[n]["uvi_Uv_Id"].ToString()!="")
					{
						model.uvi_Uv_Id=int.Parse(dt.Rows[n]["uvi_Uv_Id"].ToString());
					}
					if(dt.Rows[n]["uvi_AddTime"]!=null && dt.Rows[n]["uvi_AddTime"].ToString()!="")
					{
						// DateTime.Parse uses the current culture to read the text of the time.
						model.uvi_AddTime=DateTime.Parse(dt.Rows[n]["uvi_AddTime"].ToString());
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
			// Reuses GetList, passing an empty filter string.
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
			// startIndex and endIndex are forwarded as given, with no range checks at this layer.
			return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
		}

		#endregion  BasicMethod
	}
}
