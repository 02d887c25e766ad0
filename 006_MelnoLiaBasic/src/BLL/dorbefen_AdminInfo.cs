/*
 * Business-layer class for administrator records that hands most calls unchanged to its own
 * data-access object. GetModelByCache puts the shared DataCache in front of a lookup by id and
 * asks the data layer only on a miss. DataTableToList builds one model per DataTable row, copying
 * columns one by one, and GetModelList feeds the data layer's filtered query into it.
 */
namespace MelnoLia.Basic.BLL
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using MelnoLia.Utility;
	using MelnoLia.Data.Model;
    /// <summary>
	/// 管理员信息表
	/// </summary>
	public class dorbefen_AdminInfo
	{
		/// <summary>
		/// Each instance makes its own data-access object, and every method here goes through it.
		/// </summary>
		private readonly MelnoLia.Basic.DAL.dorbefen_AdminInfo dal=new MelnoLia.Basic.DAL.dorbefen_AdminInfo();
		public dorbefen_AdminInfo()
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
		public bool Exists(int adm_ID)
		{
			return dal.Exists(adm_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_AdminInfo model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MelnoLia.Data.Model.dorbefen_AdminInfo model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int adm_ID)
		{
			
			return dal.Delete(adm_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string adm_IDlist )
		{
            // Only the result of PageValidate.SafeLongFilter, called with 0 and ',', reaches the
            // data layer, not the raw id list.
            string list = PageValidate.SafeLongFilter(adm_IDlist, 0, ',');
			return dal.DeleteList(list );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_AdminInfo GetModel(int adm_ID)
		{
			return dal.GetModel(adm_ID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_AdminInfo GetModelByCache(int adm_ID)
		{
			
			// The key joins the type name and the id, for example "dorbefen_AdminInfoModel-7".
			string CacheKey = "dorbefen_AdminInfoModel-" + adm_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			// A null read counts as a miss, and null models are never stored, so an unknown id
			// reaches the data layer on every call.
			if (objModel == null)
			{
				// Exceptions are discarded: a failed load returns null, but a load that succeeded
				// before SetCache threw still returns the model.
				try
				{
					objModel = dal.GetModel(adm_ID);
					if (objModel != null)
					{
						int ModelCache =  MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");					
                        // Absolute expiry with no sliding window: with ModelCache at 30, the entry
                        // lives 30 minutes from this miss however often it is read.
                        MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache),TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (MelnoLia.Data.Model.dorbefen_AdminInfo)objModel;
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
        public List<MelnoLia.Data.Model.dorbefen_AdminInfo> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_AdminInfo> DataTableToList(DataTable dt)
		{
			// Never null; a table with no rows gives an empty list.
			List<MelnoLia.Data.Model.dorbefen_AdminInfo> modelList = new List<MelnoLia.Data.Model.dorbefen_AdminInfo>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Data.Model.dorbefen_AdminInfo model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Data.Model.dorbefen_AdminInfo();
					// A column is copied only when its text is non-empty; DBNull prints as "", so
					// the property keeps its default. Each column named here must exist in the
					// table, since the DataRow indexer throws on an unknown name.
					if(dt.Rows[n]["adm_ID"]!=null && dt.Rows[n]["adm_ID"].ToString()!="")
					{
						// int.Parse throws on text that is not a whole number, which stops the
						// whole conversion.
						model.adm_ID=int.Parse(dt.Rows[n]["adm_ID"].ToString());
					}
					if(dt.Rows[n]["adm_UName"]!=null && dt.Rows[n]["adm_UName"].ToString()!="")
					{
					model.adm_UName=dt.Rows[n]["adm_UName"].ToString();
					}
					if(dt.Rows[n]["adm_UPassword"]!=null && dt.Rows[n]["adm_UPassword"].ToString()!="")
					{
					model.adm_UPassword=dt.Rows[n]["adm_UPassword"].ToString();
					}
					if(dt.Rows[n]["adm_Unlock"]!=null && dt.Rows[n]["adm_Unlock"].ToString()!="")
					{
						// Only "1" or "true" in any letter case give true; other non-empty text
						// such as "0", "False" or "yes" gives false.
						if((dt.Rows[n]["adm_Unlock"].ToString()=="1")||(dt.Rows[n]["adm_Unlock"].ToString().ToLower()=="true"))
						{
						model.adm_Unlock=true;
						}
						else
						{
							model.adm_Unlock=false;
						}
					}
					if(dt.Rows[n]["adm_TrueName"]!=null && dt.Rows[n]["adm_TrueName"].ToString()!="")
					{
					model.adm_TrueName=dt.Rows[n]["adm_TrueName"].ToString();
					}
					if(dt.Rows[n]["adm_Email"]!=null && dt.Rows[n]["adm_Email"].ToString()!="")
					{
					model.adm_Email=dt.Rows[n]["adm_Email"].ToString();
					}
					if(dt.Rows[n]["adm_Mphone"]!=null && dt.Rows[n]["adm_Mphone"].ToString()!="")
					{
					model.adm_Mphone=dt.Rows[n]["adm_Mphone"].ToString();
					}
					if(dt.Rows[n]["adm_con1"]!=null && dt.Rows[n]["adm_con1"].ToString()!="")
					{
					model.adm_con1=dt.Rows[n]["adm_con1"].ToString();
					}
					if(dt.Rows[n]["adm_con2"]!=null && dt.Rows[n]["adm_con2"].ToString()!="")
					{
					model.adm_con2=dt.Rows[n]["adm_con2"].ToString();
					}
					if(dt.Rows[n]["adm_AddTime"]!=null && dt.Rows[n]["adm_AddTime"].ToString()!="")
					{
						// DateTime.Parse reads the text with the current culture.
						model.adm_AddTime=DateTime.Parse(dt.Rows[n]["adm_AddTime"].ToString());
					}
					modelList.Add(model);
				}
			}
			return modelList;
		}

        /// <summary>
        /// 获得全部数据列表
        /// </summary>
        public DataSet GetAllList()
		{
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
		/// 分页获得数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			return dal.GetListByPage(strWhere,  orderby,  startIndex,  endIndex);
		}

		#endregion  BasicMethod
	}
}
