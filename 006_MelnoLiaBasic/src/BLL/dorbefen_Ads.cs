/*
 * Business-layer class for ad records that hands most calls unchanged to its own data-access
 * object. GetModelByCache checks the shared DataCache by id and goes to the data layer only on a
 * miss, storing what it loads. DataTableToList turns each row of a DataTable into a model column
 * by column, and GetModelList runs the data layer's filtered query through it.
 */
namespace MelnoLia.Basic.BLL
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using MelnoLia.Utility;
	using MelnoLia.Data.Model;
    /// <summary>
	/// 广告管理
	/// </summary>
	public class dorbefen_Ads
	{
		/// <summary>
		/// Each instance makes its own data-access object, and every method here goes through it.
		/// </summary>
		private readonly MelnoLia.Basic.DAL.dorbefen_Ads dal=new MelnoLia.Basic.DAL.dorbefen_Ads();
		public dorbefen_Ads()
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
		public bool Exists(int ads_ID)
		{
			return dal.Exists(ads_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_Ads model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MelnoLia.Data.Model.dorbefen_Ads model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ads_ID)
		{
			
			return dal.Delete(ads_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string ads_IDlist )
		{
            // Only the result of PageValidate.SafeLongFilter, called with 0 and ',', reaches the
            // data layer, not the raw id list.
            string list = PageValidate.SafeLongFilter(ads_IDlist, 0, ',');
			return dal.DeleteList(list );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_Ads GetModel(int ads_ID)
		{
			return dal.GetModel(ads_ID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_Ads GetModelByCache(int ads_ID)
		{
			
			// The key joins the type name and the id, for example "dorbefen_AdsModel-5".
			string CacheKey = "dorbefen_AdsModel-" + ads_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			// A null read counts as a miss, and null models are never stored, so an unknown id
			// reaches the data layer on every call.
			if (objModel == null)
			{
				// Exceptions are discarded: a failed load returns null, but a load that succeeded
				// before SetCache threw still returns the model.
				try
				{
					objModel = dal.GetModel(ads_ID);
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
			return (MelnoLia.Data.Model.dorbefen_Ads)objModel;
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
        public List<MelnoLia.Data.Model.dorbefen_Ads> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the DataSet is converted.
            return DataTableToList(ds.Tables[0]);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_Ads> DataTableToList(DataTable dt)
		{
			// Never null; a table with no rows gives an empty list.
			List<MelnoLia.Data.Model.dorbefen_Ads> modelList = new List<MelnoLia.Data.Model.dorbefen_Ads>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Data.Model.dorbefen_Ads model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Data.Model.dorbefen_Ads();
					// A column is copied only when its text is non-empty; DBNull prints as "", so
					// the property keeps its default. Each column named here must exist in the
					// table, since the DataRow indexer throws on an unknown name.
					if(dt.Rows[n]["ads_ID"]!=null && dt.Rows[n]["ads_ID"].ToString()!="")
					{
						model.ads_ID=int.Parse(dt.Rows[n]["ads_ID"].ToString());
					}
					if(dt.Rows[n]["ads_Name"]!=null && dt.Rows[n]["ads_Name"].ToString()!="")
					{
					model.ads_Name=dt.Rows[n]["ads_Name"].ToString();
					}
					if(dt.Rows[n]["ads_Type"]!=null && dt.Rows[n]["ads_Type"].ToString()!="")
					{
						// ads_Type, ads_Click and ads_View all go through int.Parse, which throws
						// on text such as "3.5" and stops the whole conversion.
						model.ads_Type=int.Parse(dt.Rows[n]["ads_Type"].ToString());
					}
					if(dt.Rows[n]["ads_Blank"]!=null && dt.Rows[n]["ads_Blank"].ToString()!="")
					{
					model.ads_Blank=dt.Rows[n]["ads_Blank"].ToString();
					}
					if(dt.Rows[n]["ads_Click"]!=null && dt.Rows[n]["ads_Click"].ToString()!="")
					{
						model.ads_Click=int.Parse(dt.Rows[n]["ads_Click"].ToString());
					}
					if(dt.Rows[n]["ads_View"]!=null && dt.Rows[n]["ads_View"].ToString()!="")
					{
						model.ads_View=int.Parse(dt.Rows[n]["ads_View"].ToString());
					}
					if(dt.Rows[n]["ads_Con"]!=null && dt.Rows[n]["ads_Con"].ToString()!="")
					{
					model.ads_Con=dt.Rows[n]["ads_Con"].ToString();
					}
					if(dt.Rows[n]["ads_ResUrl"]!=null && dt.Rows[n]["ads_ResUrl"].ToString()!="")
					{
					model.ads_ResUrl=dt.Rows[n]["ads_ResUrl"].ToString();
					}
					if(dt.Rows[n]["ads_Href"]!=null && dt.Rows[n]["ads_Href"].ToString()!="")
					{
					model.ads_Href=dt.Rows[n]["ads_Href"].ToString();
					}
					if(dt.Rows[n]["ads_Text"]!=null && dt.Rows[n]["ads_Text"].ToString()!="")
					{
					model.ads_Text=dt.Rows[n]["ads_Text"].ToString();
					}
					if(dt.Rows[n]["ads_TextStyle"]!=null && dt.Rows[n]["ads_TextStyle"].ToString()!="")
					{
					model.ads_TextStyle=dt.Rows[n]["ads_TextStyle"].ToString();
					}
					if(dt.Rows[n]["ads_StartTime"]!=null && dt.Rows[n]["ads_StartTime"].ToString()!="")
					{
						// The three time columns use DateTime.Parse with the current culture; any
						// text it cannot parse throws.
						model.ads_StartTime=DateTime.Parse(dt.Rows[n]["ads_StartTime"].ToString());
					}
					if(dt.Rows[n]["ads_EndTime"]!=null && dt.Rows[n]["ads_EndTime"].ToString()!="")
					{
						model.ads_EndTime=DateTime.Parse(dt.Rows[n]["ads_EndTime"].ToString());
					}
					if(dt.Rows[n]["ads_AddTime"]!=null && dt.Rows[n]["ads_AddTime"].ToString()!="")
					{
						model.ads_AddTime=DateTime.Parse(dt.Rows[n]["ads_AddTime"].ToString());
					}
					// A row is added even when every column was empty, leaving a model of
					// defaults.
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
