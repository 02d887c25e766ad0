/*
 * Business-layer wrapper over the data-access class of the same name for the dorbefen_UsersInfo
 * table. Most methods pass straight through to one private DAL instance. Two methods add their own
 * logic. GetModelByCache checks a shared data cache, keyed by record ID, before it queries the
 * database. GetModelList converts the DataSet from the DAL's GetList into typed models, parsing a
 * numeric or date column only when its text is non-empty. GetAllList reuses GetList with an empty
 * filter.
 */
using System;
using System.Data;
using System.Collections.Generic;
using UsersCenter.Model;
namespace UsersCenter.BLL
{
	/// <summary>
	/// dorbefen_UsersInfo
	/// </summary>
	public class dorbefen_UsersInfo
	{
		/// <summary>
		/// The DAL class shown declares no fields, so each instance of this class simply holds its
		/// own DAL instance to forward calls to.
		/// </summary>
		private readonly UsersCenter.DAL.dorbefen_UsersInfo dal=new UsersCenter.DAL.dorbefen_UsersInfo();
		public dorbefen_UsersInfo()
		{}

        /// <summary>
        /// 通过uid获取昵称 
        /// </summary>
        public string GetNameByUid(int uid)
        {
            // When the DAL lookup yields null, the DAL returns the string "???" instead, so this
            // never passes null on from that branch.
            return dal.GetNameByUid(uid);
        }

        /// <summary>
        /// 通过uname获取uid
        /// </summary>
        public int GetUidByName(string uname)
        { 
            // The DAL matches uname against the nickname column rather than ui_Name, and returns 0
            // when nothing is found.
            return dal.GetUidByName(uname);
        }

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
		public bool Exists(int ui_ID)
		{
			return dal.Exists(ui_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(UsersCenter.Model.dorbefen_UsersInfo model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(UsersCenter.Model.dorbefen_UsersInfo model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ui_ID)
		{
			
			dal.Delete(ui_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public UsersCenter.Model.dorbefen_UsersInfo GetModel(int ui_ID)
		{
			
			return dal.GetModel(ui_ID);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public UsersCenter.Model.dorbefen_UsersInfo GetModelByCache(int ui_ID)
        {
            
            // The key embeds the ID, so each record gets its own entry in the shared cache. For
            // example, ui_ID 42 gives "dorbefen_UsersInfoModel-42".
            string CacheKey = "dorbefen_UsersInfoModel-" + ui_ID;
            object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
            // The database is queried only on a cache miss. On a hit, the cached object is
            // returned as is.
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(ui_ID);
                    // A missing record comes back as null and is not cached. Repeated requests for
                    // an absent ID therefore reach the database every time.
                    if (objModel != null)
                    {
                        // The lifetime in minutes comes from the config key "ModelCache". The
                        // expiry time passed is now plus that many minutes; for example, 10
                        // expires the entry ten minutes after this call.
                        int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
                        MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            // This is null when the ID has no row.
            return (UsersCenter.Model.dorbefen_UsersInfo)objModel;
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
		public List<UsersCenter.Model.dorbefen_UsersInfo> GetModelList(string strWhere)
		{
			// The DAL appends strWhere after WHERE unless it is empty or whitespace, so it must be
			// valid SQL predicate text and not null.
			DataSet ds = dal.GetList(strWhere);
			List<UsersCenter.Model.dorbefen_UsersInfo> modelList = new List<UsersCenter.Model.dorbefen_UsersInfo>();
			// With no rows, the method returns an empty list, never null.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				UsersCenter.Model.dorbefen_UsersInfo model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new UsersCenter.Model.dorbefen_UsersInfo();
					// DBNull.ToString() yields "", so a NULL column skips the parse and the
					// property keeps the model's default value.
					if(ds.Tables[0].Rows[n]["ui_ID"].ToString()!="")
					{
						model.ui_ID=int.Parse(ds.Tables[0].Rows[n]["ui_ID"].ToString());
					}
					// Text columns are copied directly, and NULL becomes "".
					model.ui_Name=ds.Tables[0].Rows[n]["ui_Name"].ToString();
					model.ui_Password=ds.Tables[0].Rows[n]["ui_Password"].ToString();
					model.ui_NickName=ds.Tables[0].Rows[n]["ui_NickName"].ToString();
					model.ui_Avatar=ds.Tables[0].Rows[n]["ui_Avatar"].ToString();
					model.ui_Span=ds.Tables[0].Rows[n]["ui_Span"].ToString();
					model.ui_TrueName=ds.Tables[0].Rows[n]["ui_TrueName"].ToString();
					if(ds.Tables[0].Rows[n]["ui_Sex"].ToString()!="")
					{
						model.ui_Sex=int.Parse(ds.Tables[0].Rows[n]["ui_Sex"].ToString());
					}
					model.ui_BirthDate=ds.Tables[0].Rows[n]["ui_BirthDate"].ToString();
					model.ui_Idcard=ds.Tables[0].Rows[n]["ui_Idcard"].ToString();
					model.ui_Email=ds.Tables[0].Rows[n]["ui_Email"].ToString();
					if(ds.Tables[0].Rows[n]["ui_QQ"].ToString()!="")
					{
						model.ui_QQ=int.Parse(ds.Tables[0].Rows[n]["ui_QQ"].ToString());
					}
					model.ui_Phone=ds.Tables[0].Rows[n]["ui_Phone"].ToString();
					if(ds.Tables[0].Rows[n]["ui_MPhone"].ToString()!="")
					{
						model.ui_MPhone=ds.Tables[0].Rows[n]["ui_MPhone"].ToString();
					}
					model.ui_Zone=ds.Tables[0].Rows[n]["ui_Zone"].ToString();
					model.ui_Address=ds.Tables[0].Rows[n]["ui_Address"].ToString();
					model.ui_Occupation=ds.Tables[0].Rows[n]["ui_Occupation"].ToString();
					if(ds.Tables[0].Rows[n]["ui_Post"].ToString()!="")
					{
						model.ui_Post=int.Parse(ds.Tables[0].Rows[n]["ui_Post"].ToString());
					}
					model.ui_HomePage=ds.Tables[0].Rows[n]["ui_HomePage"].ToString();
					model.ui_Cip=ds.Tables[0].Rows[n]["ui_Cip"].ToString();
					if(ds.Tables[0].Rows[n]["ui_Gold"].ToString()!="")
					{
						// decimal.Parse and int.Parse use the current culture and throw if the
						// column text doesn't parse.
						model.ui_Gold=decimal.Parse(ds.Tables[0].Rows[n]["ui_Gold"].ToString());
					}
					if(ds.Tables[0].Rows[n]["ui_Exp"].ToString()!="")
					{
						model.ui_Exp=int.Parse(ds.Tables[0].Rows[n]["ui_Exp"].ToString());
					}
					if(ds.Tables[0].Rows[n]["ui_Integral"].ToString()!="")
					{
						model.ui_Integral=int.Parse(ds.Tables[0].Rows[n]["ui_Integral"].ToString());
					}
					model.ui_TiWen=ds.Tables[0].Rows[n]["ui_TiWen"].ToString();
					model.ui_HuiDa=ds.Tables[0].Rows[n]["ui_HuiDa"].ToString();
					model.ui_Remark1=ds.Tables[0].Rows[n]["ui_Remark1"].ToString();
					model.ui_Remark2=ds.Tables[0].Rows[n]["ui_Remark2"].ToString();
					if(ds.Tables[0].Rows[n]["ui_AddTime"].ToString()!="")
					{
						// The date goes through ToString and back through DateTime.Parse, both
						// using the current culture.
						model.ui_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["ui_AddTime"].ToString());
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
			// An empty filter makes the DAL omit the WHERE clause, so every row of the table is
			// returned.
			return GetList("");
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListPage(int PageSize,int PageIndex,string strWhere, ref int _zs, ref int _datacount)
		{
			// The DAL overwrites _zs and _datacount with the outputs of the paging stored
			// procedure, and the DataSet holds the requested page.
			return dal.GetListPage( PageSize, PageIndex, strWhere, ref _zs, ref _datacount);
		}

		#endregion  BasicMethod
	}
}
