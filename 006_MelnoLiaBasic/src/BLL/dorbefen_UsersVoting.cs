/*
 * Gives access to voting records, which carry a name, content, a user number, start, end and add
 * times, a state and a comment flag. Add, read, update, delete, count and paging calls are
 * forwarded unchanged to the data-access object in the dal field. GetModelByCache answers reads by
 * id from a shared cache when it can and fills the cache from the data layer when it cannot.
 * DataTableToList turns query rows into model objects, and GetModelList applies it to the first
 * table that GetList returns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Data.Model;
namespace MelnoLia.Basic.BLL
{
	/// <summary>
	/// dorbefen_UsersVoting
	/// </summary>
	public class dorbefen_UsersVoting
	{
		/// <summary>
		/// Set once per instance, so every data-layer call of that instance goes through this
		/// object.
		/// </summary>
		private readonly DAL.dorbefen_UsersVoting dal=new DAL.dorbefen_UsersVoting();
		public dorbefen_UsersVoting()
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
		public bool Exists(int uv_ID)
		{
			return dal.Exists(uv_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_UsersVoting model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MelnoLia.Data.Model.dorbefen_UsersVoting model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int uv_ID)
		{
			
			return dal.Delete(uv_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string uv_IDlist )
		{
			return dal.DeleteList(uv_IDlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_UsersVoting GetModel(int uv_ID)
		{
			
			return dal.GetModel(uv_ID);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersVoting GetModelByCache(int uv_ID)
        {
            // One entry per id, for example "dorbefen_UsersVotingModel-3" for id 3. The prefix keeps
            // it apart from other cached kinds.
            string CacheKey = "dorbefen_UsersVotingModel-" + uv_ID;
            // On a cache hit the stored record is returned and the data layer is skipped.
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    // A miss asks the data layer. Only a found record is stored, so an unknown id
                    // reaches the data layer on every call.
                    objModel = dal.GetModel(uv_ID);
                    if (objModel != null)
                    {
                        // ModelCache is a minute count from configuration. With 10, a record
                        // loaded at 14:00 expires at 14:10 no matter how often it is read in
                        // between, and TimeSpan.Zero is passed for the second timing argument.
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
 						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            // The cast restores the model type, and null passes through.
            return (MelnoLia.Data.Model.dorbefen_UsersVoting)objModel;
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
		public List<MelnoLia.Data.Model.dorbefen_UsersVoting> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the DataSet is turned into objects.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获得实体列表。
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_UsersVoting> DataTableToList(DataTable dt)
		{
			List<MelnoLia.Data.Model.dorbefen_UsersVoting> modelList = new List<MelnoLia.Data.Model.dorbefen_UsersVoting>();
			// A table with no rows skips the loop, so the result is an empty list.
			int rowsCount = dt.Rows.Count; 
			if (rowsCount > 0)
			{
				MelnoLia.Data.Model.dorbefen_UsersVoting model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Data.Model.dorbefen_UsersVoting();
					// Each column is copied only when it holds a value whose text is not empty.
					// Database nulls print as empty text, so an unset end time, for example,
					// leaves uv_EndTime at its default. A column the table lacks throws.
					if(dt.Rows[n]["uv_ID"]!=null && dt.Rows[n]["uv_ID"].ToString()!="")
					{
						model.uv_ID=int.Parse(dt.Rows[n]["uv_ID"].ToString());
					}
					if(dt.Rows[n]["uv_Item_Name"]!=null && dt.Rows[n]["uv_Item_Name"].ToString()!="")
					{
					model.uv_Item_Name=dt.Rows[n]["uv_Item_Name"].ToString();
					}
					if(dt.Rows[n]["uv_Con"]!=null && dt.Rows[n]["uv_Con"].ToString()!="")
					{
					model.uv_Con=dt.Rows[n]["uv_Con"].ToString();
					}
					if(dt.Rows[n]["uv_Uid"]!=null && dt.Rows[n]["uv_Uid"].ToString()!="")
					{
						model.uv_Uid=int.Parse(dt.Rows[n]["uv_Uid"].ToString());
					}
					if(dt.Rows[n]["uv_StartTime"]!=null && dt.Rows[n]["uv_StartTime"].ToString()!="")
					{
						// The three time columns use DateTime.Parse, which reads text in the
						// current culture and throws on text it cannot read.
						model.uv_StartTime=DateTime.Parse(dt.Rows[n]["uv_StartTime"].ToString());
					}
					if(dt.Rows[n]["uv_EndTime"]!=null && dt.Rows[n]["uv_EndTime"].ToString()!="")
					{
						model.uv_EndTime=DateTime.Parse(dt.Rows[n]["uv_EndTime"].ToString());
					}
					if(dt.Rows[n]["uv_State"]!=null && dt.Rows[n]["uv_State"].ToString()!="")
					{
						model.uv_State=int.Parse(dt.Rows[n]["uv_State"].ToString());
					}
					if(dt.Rows[n]["uv_IsAllowComment"]!=null && dt.Rows[n]["uv_IsAllowComment"].ToString()!="")
					{
						// uv_IsAllowComment and uv_State are read as whole numbers, and int.Parse
						// throws on any other text, ending the conversion for all rows.
						model.uv_IsAllowComment=int.Parse(dt.Rows[n]["uv_IsAllowComment"].ToString());
					}
					if(dt.Rows[n]["uv_AddTime"]!=null && dt.Rows[n]["uv_AddTime"].ToString()!="")
					{
						model.uv_AddTime=DateTime.Parse(dt.Rows[n]["uv_AddTime"].ToString());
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
			// Calls GetList with an empty filter string.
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
			// The page range reaches the data layer as given and is not checked here.
			return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
		}

		#endregion  BasicMethod
	}
}
