/*
 * Business-layer front for friend records that forwards most calls to the DAL class of the same
 * name. GetModelByCache checks a shared cache, keyed by record id, before calling GetModel.
 * GetModelList turns the DataSet returned by the DAL into typed models, and GetAllList calls
 * GetList with an empty filter.
 */
using System;
using System.Data;
using System.Collections.Generic;
using UsersCenter.Model;
namespace UsersCenter.BLL
{
	/// <summary>
	/// dorbefen_UsersFriend
	/// </summary>
	public class dorbefen_UsersFriend
	{
		/// <summary>
		/// The DAL object is created with each BLL instance and has no fields of its own, so every
		/// call below reaches the database through it.
		/// </summary>
		private readonly UsersCenter.DAL.dorbefen_UsersFriend dal=new UsersCenter.DAL.dorbefen_UsersFriend();
		public dorbefen_UsersFriend()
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
		public bool Exists(int uf_ID)
		{
			return dal.Exists(uf_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(UsersCenter.Model.dorbefen_UsersFriend model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(UsersCenter.Model.dorbefen_UsersFriend model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int uf_ID)
		{
			
			dal.Delete(uf_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public UsersCenter.Model.dorbefen_UsersFriend GetModel(int uf_ID)
		{
			
			return dal.GetModel(uf_ID);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public UsersCenter.Model.dorbefen_UsersFriend GetModelByCache(int uf_ID)
        {
            
            // For id 42 the key is "dorbefen_UsersFriendModel-42". The type prefix keeps these
            // entries apart from other entities' cached models, which matters because the cached
            // object is cast back to this type.
            string CacheKey = "dorbefen_UsersFriendModel-" + uf_ID;
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(uf_ID);
                    // Only found records are cached, so a missing id comes back null and is
                    // queried again on the next call.
                    if (objModel != null)
                    {
                        // The ModelCache setting gives a lifetime in minutes, which is added to
                        // the current time to form the expiry passed with TimeSpan.Zero.
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
                        MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            // objModel is still null when the id does not exist or the load threw, so the cast
            // yields null and callers must check for it.
            return (UsersCenter.Model.dorbefen_UsersFriend)objModel;
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<UsersCenter.Model.dorbefen_UsersFriend> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<UsersCenter.Model.dorbefen_UsersFriend> modelList = new List<UsersCenter.Model.dorbefen_UsersFriend>();
			// Only the first table is read. With zero rows the loop is skipped and an empty list,
			// not null, is returned.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				UsersCenter.Model.dorbefen_UsersFriend model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new UsersCenter.Model.dorbefen_UsersFriend();
					// A NULL column converts to empty text and is skipped, leaving the property at
					// its default. Any other text is parsed and throws if it is not a valid number
					// or date.
					if(ds.Tables[0].Rows[n]["uf_ID"].ToString()!="")
					{
						model.uf_ID=int.Parse(ds.Tables[0].Rows[n]["uf_ID"].ToString());
					}
					if(ds.Tables[0].Rows[n]["uf_Friend_Uid"].ToString()!="")
					{
						model.uf_Friend_Uid=int.Parse(ds.Tables[0].Rows[n]["uf_Friend_Uid"].ToString());
					}
					if(ds.Tables[0].Rows[n]["uf_Uid"].ToString()!="")
					{
						model.uf_Uid=int.Parse(ds.Tables[0].Rows[n]["uf_Uid"].ToString());
					}
					if(ds.Tables[0].Rows[n]["uf_State"].ToString()!="")
					{
						model.uf_State=int.Parse(ds.Tables[0].Rows[n]["uf_State"].ToString());
					}
					if(ds.Tables[0].Rows[n]["uf_AddTime"].ToString()!="")
					{
						model.uf_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["uf_AddTime"].ToString());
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
			// With an empty filter the DAL leaves out the where clause, so every row of the table
			// is returned.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
