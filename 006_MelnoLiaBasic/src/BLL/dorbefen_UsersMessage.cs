/*
 * Serves user message records by forwarding add, read, update, delete, count and paging calls
 * directly to the data-access object in the dal field. GetModelByCache puts a shared cache, keyed
 * by message id, in front of the single-record lookup and fills it on a miss. DataTableToList maps
 * query rows onto model objects, and GetModelList joins it to GetList so a filter yields typed
 * objects. GetAllList is GetList with an empty filter.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Data.Model;
namespace MelnoLia.Basic.BLL
{
	/// <summary>
	/// dorbefen_UsersMessage
	/// </summary>
	public class dorbefen_UsersMessage
	{
		/// <summary>
		/// One data-access object per instance, set at construction and used by every forwarding
		/// method.
		/// </summary>
		private readonly DAL.dorbefen_UsersMessage dal=new DAL.dorbefen_UsersMessage();
		public dorbefen_UsersMessage()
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
		public bool Exists(int ms_ID)
		{
			return dal.Exists(ms_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_UsersMessage model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MelnoLia.Data.Model.dorbefen_UsersMessage model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ms_ID)
		{
			
			return dal.Delete(ms_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string ms_IDlist )
		{
			return dal.DeleteList(ms_IDlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_UsersMessage GetModel(int ms_ID)
		{
			
			return dal.GetModel(ms_ID);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public MelnoLia.Data.Model.dorbefen_UsersMessage GetModelByCache(int ms_ID)
        {
            // Records are keyed by id, so id 7 is cached under "dorbefen_UsersMessageModel-7". The
            // prefix stops it clashing with other record kinds.
            string CacheKey = "dorbefen_UsersMessageModel-" + ms_ID;
            // When the key is already cached, the stored object is returned and the data layer is
            // not called.
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    // The data layer is asked only after a miss. A record that is not found is
                    // never cached, so repeated lookups of that id keep reaching the data layer.
                    objModel = dal.GetModel(ms_ID);
                    if (objModel != null)
                    {
                        // The configured ModelCache value counts minutes from now. For example, 5
                        // gives an entry loaded at 12:00 an absolute expiry of 12:05, while
                        // TimeSpan.Zero is passed for the second timing argument.
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
 						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            // Casting back to the model type, where a null result passes through as null.
            return (MelnoLia.Data.Model.dorbefen_UsersMessage)objModel;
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
		public List<MelnoLia.Data.Model.dorbefen_UsersMessage> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only Tables[0] of the result is mapped to objects.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获得实体列表。
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_UsersMessage> DataTableToList(DataTable dt)
		{
			List<MelnoLia.Data.Model.dorbefen_UsersMessage> modelList = new List<MelnoLia.Data.Model.dorbefen_UsersMessage>();
			// With zero rows the loop is skipped and an empty list comes back.
			int rowsCount = dt.Rows.Count; 
			if (rowsCount > 0)
			{
				MelnoLia.Data.Model.dorbefen_UsersMessage model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Data.Model.dorbefen_UsersMessage();
					// A value is copied only if it is not null and its text is not empty. Database
					// nulls print as empty text, so those properties keep their defaults. Naming a
					// column the table lacks throws.
					if(dt.Rows[n]["ms_ID"]!=null && dt.Rows[n]["ms_ID"].ToString()!="")
					{
						model.ms_ID=int.Parse(dt.Rows[n]["ms_ID"].ToString());
					}
					if(dt.Rows[n]["ms_Con"]!=null && dt.Rows[n]["ms_Con"].ToString()!="")
					{
					model.ms_Con=dt.Rows[n]["ms_Con"].ToString();
					}
					if(dt.Rows[n]["ms_Send_Uid"]!=null && dt.Rows[n]["ms_Send_Uid"].ToString()!="")
					{
						// int.Parse throws on text that is not numeric, which ends the conversion
						// for the whole table.
						model.ms_Send_Uid=int.Parse(dt.Rows[n]["ms_Send_Uid"].ToString());
					}
					if(dt.Rows[n]["ms_Post_Uid"]!=null && dt.Rows[n]["ms_Post_Uid"].ToString()!="")
					{
						model.ms_Post_Uid=int.Parse(dt.Rows[n]["ms_Post_Uid"].ToString());
					}
					if(dt.Rows[n]["ms_AddTime"]!=null && dt.Rows[n]["ms_AddTime"].ToString()!="")
					{
						// DateTime.Parse uses the current culture, so the text of the value has to
						// follow that culture's format.
						model.ms_AddTime=DateTime.Parse(dt.Rows[n]["ms_AddTime"].ToString());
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
			// An empty filter string is passed on, and the result depends on how the data layer
			// treats it.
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
			// The page bounds are passed unchanged and are not checked here.
			return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
		}

		#endregion  BasicMethod
	}
}
