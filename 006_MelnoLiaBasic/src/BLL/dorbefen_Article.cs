/*
 * Business-layer class for article records that hands most calls unchanged to its own data-access
 * object, including two single-value lookups by id. GetModelByCache checks the shared DataCache
 * first and loads through the data layer only on a miss. DataTableToList builds one model per
 * DataTable row, copying each column, parsing numeric and time columns and reading four flag
 * columns as booleans, and GetModelList feeds the data layer's filtered query into it.
 */
namespace MelnoLia.Basic.BLL
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using MelnoLia.Utility;
	using MelnoLia.Data.Model;
    /// <summary>
	/// 文章
	/// </summary>
	public class dorbefen_Article
	{
		/// <summary>
		/// Each instance makes its own data-access object, and every method here goes through it.
		/// </summary>
		private readonly MelnoLia.Basic.DAL.dorbefen_Article dal=new MelnoLia.Basic.DAL.dorbefen_Article();
		public dorbefen_Article()
		{}
		#region  BasicMethod

        /// <summary>
        /// Both id lookups return the data layer's string unchanged, with no caching.
        /// </summary>
        public string GetCustomClassIdById(int id)
        {
            return dal.GetCustomClassIdById(id);
        }

        public string GetTemPathById(int id)
        {
            return dal.GetTemPathById(id);
        }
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
		public bool Exists(int art_ID)
		{
			return dal.Exists(art_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_Article model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MelnoLia.Data.Model.dorbefen_Article model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int art_ID)
		{
			
			return dal.Delete(art_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string art_IDlist )
		{
            // Only the result of PageValidate.SafeLongFilter, called with 0 and ',', reaches the
            // data layer, not the raw id list.
            string list = PageValidate.SafeLongFilter(art_IDlist, 0, ',');
			return dal.DeleteList(list );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_Article GetModel(int art_ID)
		{
			return dal.GetModel(art_ID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_Article GetModelByCache(int art_ID)
		{
			
			// The key joins the type name and the id, for example "dorbefen_ArticleModel-100".
			string CacheKey = "dorbefen_ArticleModel-" + art_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			// A null read counts as a miss, and null models are never stored, so an unknown id
			// reaches the data layer on every call.
			if (objModel == null)
			{
				// Exceptions are discarded: a failed load returns null, but a load that succeeded
				// before SetCache threw still returns the model.
				try
				{
					objModel = dal.GetModel(art_ID);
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
			// The cast also accepts a null objModel, so a miss that loaded nothing returns null.
			return (MelnoLia.Data.Model.dorbefen_Article)objModel;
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
			// Top, strWhere and filedOrder pass to the data layer unchanged.
			return dal.GetList(Top,strWhere,filedOrder);
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<MelnoLia.Data.Model.dorbefen_Article> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the DataSet is converted.
            return DataTableToList(ds.Tables[0]);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_Article> DataTableToList(DataTable dt)
		{
			// Never null; a table with no rows gives an empty list.
			List<MelnoLia.Data.Model.dorbefen_Article> modelList = new List<MelnoLia.Data.Model.dorbefen_Article>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Data.Model.dorbefen_Article model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Data.Model.dorbefen_Article();
					// A column is copied only when its text is non-empty; DBNull prints as "", so
					// the property keeps its default. Each column named here must exist in the
					// table, since the DataRow indexer throws on an unknown name.
					if(dt.Rows[n]["art_ID"]!=null && dt.Rows[n]["art_ID"].ToString()!="")
					{
						model.art_ID=int.Parse(dt.Rows[n]["art_ID"].ToString());
					}
					// Text columns are copied as they print, with no trimming.
					if(dt.Rows[n]["art_Attribute"]!=null && dt.Rows[n]["art_Attribute"].ToString()!="")
					{
					model.art_Attribute=dt.Rows[n]["art_Attribute"].ToString();
					}
					if(dt.Rows[n]["art_Title"]!=null && dt.Rows[n]["art_Title"].ToString()!="")
					{
					model.art_Title=dt.Rows[n]["art_Title"].ToString();
					}
					if(dt.Rows[n]["art_AbTitle"]!=null && dt.Rows[n]["art_AbTitle"].ToString()!="")
					{
					model.art_AbTitle=dt.Rows[n]["art_AbTitle"].ToString();
					}
					if(dt.Rows[n]["art_TitleColor"]!=null && dt.Rows[n]["art_TitleColor"].ToString()!="")
					{
					model.art_TitleColor=dt.Rows[n]["art_TitleColor"].ToString();
					}
					if(dt.Rows[n]["art_Tags"]!=null && dt.Rows[n]["art_Tags"].ToString()!="")
					{
					model.art_Tags=dt.Rows[n]["art_Tags"].ToString();
					}
					if(dt.Rows[n]["art_From"]!=null && dt.Rows[n]["art_From"].ToString()!="")
					{
					model.art_From=dt.Rows[n]["art_From"].ToString();
					}
					if(dt.Rows[n]["art_Author"]!=null && dt.Rows[n]["art_Author"].ToString()!="")
					{
					model.art_Author=dt.Rows[n]["art_Author"].ToString();
					}
					if(dt.Rows[n]["art_Pic"]!=null && dt.Rows[n]["art_Pic"].ToString()!="")
					{
					model.art_Pic=dt.Rows[n]["art_Pic"].ToString();
					}
					if(dt.Rows[n]["art_AbCon"]!=null && dt.Rows[n]["art_AbCon"].ToString()!="")
					{
					model.art_AbCon=dt.Rows[n]["art_AbCon"].ToString();
					}
					if(dt.Rows[n]["art_Con"]!=null && dt.Rows[n]["art_Con"].ToString()!="")
					{
					model.art_Con=dt.Rows[n]["art_Con"].ToString();
					}
					if(dt.Rows[n]["art_KeyWords"]!=null && dt.Rows[n]["art_KeyWords"].ToString()!="")
					{
					model.art_KeyWords=dt.Rows[n]["art_KeyWords"].ToString();
					}
					if(dt.Rows[n]["art_Description"]!=null && dt.Rows[n]["art_Description"].ToString()!="")
					{
					model.art_Description=dt.Rows[n]["art_Description"].ToString();
					}
					if(dt.Rows[n]["art_HtmlFile"]!=null && dt.Rows[n]["art_HtmlFile"].ToString()!="")
					{
					model.art_HtmlFile=dt.Rows[n]["art_HtmlFile"].ToString();
					}
					if(dt.Rows[n]["art_HrefUrl"]!=null && dt.Rows[n]["art_HrefUrl"].ToString()!="")
					{
					model.art_HrefUrl=dt.Rows[n]["art_HrefUrl"].ToString();
					}
					if(dt.Rows[n]["art_Ato"]!=null && dt.Rows[n]["art_Ato"].ToString()!="")
					{
					model.art_Ato=dt.Rows[n]["art_Ato"].ToString();
					}
					if(dt.Rows[n]["art_Uid"]!=null && dt.Rows[n]["art_Uid"].ToString()!="")
					{
						// art_Uid, CustomClassId, art_AudiTing and art_Views use int.Parse, which
						// throws on non-integer text, so one bad row stops the whole conversion.
						model.art_Uid=int.Parse(dt.Rows[n]["art_Uid"].ToString());
					}
					if(dt.Rows[n]["CustomClassId"]!=null && dt.Rows[n]["CustomClassId"].ToString()!="")
					{
						model.CustomClassId=int.Parse(dt.Rows[n]["CustomClassId"].ToString());
					}
					if(dt.Rows[n]["art_AudiTing"]!=null && dt.Rows[n]["art_AudiTing"].ToString()!="")
					{
						model.art_AudiTing=int.Parse(dt.Rows[n]["art_AudiTing"].ToString());
					}
					if(dt.Rows[n]["art_Views"]!=null && dt.Rows[n]["art_Views"].ToString()!="")
					{
						model.art_Views=int.Parse(dt.Rows[n]["art_Views"].ToString());
					}
					if(dt.Rows[n]["art_PageWay"]!=null && dt.Rows[n]["art_PageWay"].ToString()!="")
					{
						// Only "1" or "true" in any letter case give true; other non-empty text
						// such as "0", "False" or "yes" gives false. The same rule holds for
						// art_IsAllowComment, art_IsCreated and art_Build below.
						if((dt.Rows[n]["art_PageWay"].ToString()=="1")||(dt.Rows[n]["art_PageWay"].ToString().ToLower()=="true"))
						{
						model.art_PageWay=true;
						}
						else
						{
							model.art_PageWay=false;
						}
					}
					if(dt.Rows[n]["art_IsAllowComment"]!=null && dt.Rows[n]["art_IsAllowComment"].ToString()!="")
					{
						if((dt.Rows[n]["art_IsAllowComment"].ToString()=="1")||(dt.Rows[n]["art_IsAllowComment"].ToString().ToLower()=="true"))
						{
						model.art_IsAllowComment=true;
						}
						else
						{
							model.art_IsAllowComment=false;
						}
					}
					if(dt.Rows[n]["art_IsCreated"]!=null && dt.Rows[n]["art_IsCreated"].ToString()!="")
					{
						if((dt.Rows[n]["art_IsCreated"].ToString()=="1")||(dt.Rows[n]["art_IsCreated"].ToString().ToLower()=="true"))
						{
						model.art_IsCreated=true;
						}
						else
						{
							model.art_IsCreated=false;
						}
					}
					if(dt.Rows[n]["art_Build"]!=null && dt.Rows[n]["art_Build"].ToString()!="")
					{
						if((dt.Rows[n]["art_Build"].ToString()=="1")||(dt.Rows[n]["art_Build"].ToString().ToLower()=="true"))
						{
						model.art_Build=true;
						}
						else
						{
							model.art_Build=false;
						}
					}
					if(dt.Rows[n]["art_UpDateTime"]!=null && dt.Rows[n]["art_UpDateTime"].ToString()!="")
					{
						// Both time columns use DateTime.Parse with the current culture.
						model.art_UpDateTime=DateTime.Parse(dt.Rows[n]["art_UpDateTime"].ToString());
					}
					if(dt.Rows[n]["art_AddTime"]!=null && dt.Rows[n]["art_AddTime"].ToString()!="")
					{
						model.art_AddTime=DateTime.Parse(dt.Rows[n]["art_AddTime"].ToString());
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
			// Passes an empty filter string to GetList(string), which hands it to the data layer.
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
			// Paging bounds go to the data layer unchanged.
			return dal.GetListByPage(strWhere,  orderby,  startIndex,  endIndex);
		}

		#endregion  BasicMethod
	}
}
