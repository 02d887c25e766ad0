/*
 * Business layer for the episode records: nearly every method forwards straight to a single
 * data-access object held in a field. GetModelByCache puts a cache in front of the single-record
 * load. The cache entries expire after a number of minutes read from configuration. GetModelList
 * turns the first table of the data layer's DataSet into model objects. Numeric, boolean and date
 * columns are parsed only when their text is non-empty.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// BCF:电视剧剧集详细
	/// </summary>
	public class dorbefen_Video
	{
		/// <summary>
		/// The one data-access instance that every method here delegates to; it is created along
		/// with each business object.
		/// </summary>
		private readonly MelnoLia.DAL.dorbefen_Video dal=new MelnoLia.DAL.dorbefen_Video();
		public dorbefen_Video()
		{}
		#region  Method


		/// <summary>
		/// 得到静态文件路径
		/// </summary>
		public string GetHtmlFileById(int id)
		{
			return dal.GetHtmlFileById(id);
		}
		/// <summary>
		/// 得到自定义分类ID
		/// </summary>
		public string GetCustomClassIdById(int id)
		{
			
			return dal.GetCustomClassIdById(id);
		}
		/// <summary>
		/// 得到模板路径
		/// </summary>
		public string GetTemPathById(int id)
		{
			
			return dal.GetTemPathById(id);
		}
		/// <summary>
		/// 获取最大ID
		/// </summary>
		public int GetMaxId()
		{
		return dal.GetMaxId();
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int v_ID)
		{
			return dal.Exists(v_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_Video model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_Video model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int v_ID)
		{
			
			dal.Delete(v_ID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Video GetModel(int v_ID)
		{
			
			return dal.GetModel(v_ID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Model.dorbefen_Video GetModelByCache(int v_ID)
		{
			
			// The key includes the id, so each record is cached separately; for example, id 42
			// gives the key "dorbefen_VideoModel-42".
			string CacheKey = "dorbefen_VideoModel-" + v_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// Exceptions from loading or caching are caught and discarded. If the load fails,
				// objModel stays null. If only the caching step fails, the loaded model is still
				// returned.
				try
				{
					objModel = dal.GetModel(v_ID);
					// Only non-null results are cached, so an id with no record goes back to the
					// data layer on every call.
					if (objModel != null)
					{
						// The ModelCache setting is taken as minutes for the expiry time; for
						// example, 30 stores the entry until 30 minutes from now.
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// This returns null when the cache had nothing and the load produced nothing.
			return (MelnoLia.Model.dorbefen_Video)objModel;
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
		public List<MelnoLia.Model.dorbefen_Video> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_Video> modelList = new List<MelnoLia.Model.dorbefen_Video>();
			// Only the first table is read. When there are no rows, the result is an empty list
			// rather than null.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_Video model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_Video();
					// DBNull.ToString() returns an empty string, so a null column is skipped and
					// the model keeps its default value instead of int.Parse throwing.
					if(ds.Tables[0].Rows[n]["v_ID"].ToString()!="")
					{
						model.v_ID=int.Parse(ds.Tables[0].Rows[n]["v_ID"].ToString());
					}
					// String columns are copied as they are; a database null becomes "".
					model.v_Attribute=ds.Tables[0].Rows[n]["v_Attribute"].ToString();
					model.v_Title=ds.Tables[0].Rows[n]["v_Title"].ToString();
					model.v_AbTitle=ds.Tables[0].Rows[n]["v_AbTitle"].ToString();
					model.v_TitleColor=ds.Tables[0].Rows[n]["v_TitleColor"].ToString();
					model.v_Tags=ds.Tables[0].Rows[n]["v_Tags"].ToString();
					model.v_From=ds.Tables[0].Rows[n]["v_From"].ToString();
					model.v_Author=ds.Tables[0].Rows[n]["v_Author"].ToString();
					model.v_Pic=ds.Tables[0].Rows[n]["v_Pic"].ToString();
					model.v_AbCon=ds.Tables[0].Rows[n]["v_AbCon"].ToString();
					model.v_Con=ds.Tables[0].Rows[n]["v_Con"].ToString();
					model.v_KeyWords=ds.Tables[0].Rows[n]["v_KeyWords"].ToString();
					model.v_Description=ds.Tables[0].Rows[n]["v_Description"].ToString();
					model.v_HtmlFile=ds.Tables[0].Rows[n]["v_HtmlFile"].ToString();
					model.v_HrefUrl=ds.Tables[0].Rows[n]["v_HrefUrl"].ToString();
					model.v_PlayFile=ds.Tables[0].Rows[n]["v_PlayFile"].ToString();
					if(ds.Tables[0].Rows[n]["v_PlayTools"].ToString()!="")
					{
						model.v_PlayTools=int.Parse(ds.Tables[0].Rows[n]["v_PlayTools"].ToString());
					}
					model.v_Ato=ds.Tables[0].Rows[n]["v_Ato"].ToString();
					if(ds.Tables[0].Rows[n]["v_Uid"].ToString()!="")
					{
						model.v_Uid=int.Parse(ds.Tables[0].Rows[n]["v_Uid"].ToString());
					}
					if(ds.Tables[0].Rows[n]["CustomClassId"].ToString()!="")
					{
						model.CustomClassId=int.Parse(ds.Tables[0].Rows[n]["CustomClassId"].ToString());
					}
					if(ds.Tables[0].Rows[n]["v_AudiTing"].ToString()!="")
					{
						model.v_AudiTing=int.Parse(ds.Tables[0].Rows[n]["v_AudiTing"].ToString());
					}
					if(ds.Tables[0].Rows[n]["v_Views"].ToString()!="")
					{
						model.v_Views=int.Parse(ds.Tables[0].Rows[n]["v_Views"].ToString());
					}
					if(ds.Tables[0].Rows[n]["v_PageWay"].ToString()!="")
					{
						// The flag is true for "1", or for "true" in any letter case, so a bit
						// column read as "True" gives true. Any other non-empty text, such as "0"
						// or "False", gives false.
						if((ds.Tables[0].Rows[n]["v_PageWay"].ToString()=="1")||(ds.Tables[0].Rows[n]["v_PageWay"].ToString().ToLower()=="true"))
						{
						model.v_PageWay=true;
						}
						else
						{
							model.v_PageWay=false;
						}
					}
					if(ds.Tables[0].Rows[n]["v_IsAllowComment"].ToString()!="")
					{
						if((ds.Tables[0].Rows[n]["v_IsAllowComment"].ToString()=="1")||(ds.Tables[0].Rows[n]["v_IsAllowComment"].ToString().ToLower()=="true"))
						{
						model.v_IsAllowComment=true;
						}
						else
						{
							model.v_IsAllowComment=false;
						}
					}
					if(ds.Tables[0].Rows[n]["v_IsCreated"].ToString()!="")
					{
						if((ds.Tables[0].Rows[n]["v_IsCreated"].ToString()=="1")||(ds.Tables[0].Rows[n]["v_IsCreated"].ToString().ToLower()=="true"))
						{
						model.v_IsCreated=true;
						}
						else
						{
							model.v_IsCreated=false;
						}
					}
					if(ds.Tables[0].Rows[n]["v_Build"].ToString()!="")
					{
						if((ds.Tables[0].Rows[n]["v_Build"].ToString()=="1")||(ds.Tables[0].Rows[n]["v_Build"].ToString().ToLower()=="true"))
						{
						model.v_Build=true;
						}
						else
						{
							model.v_Build=false;
						}
					}
					if(ds.Tables[0].Rows[n]["v_UpDateTime"].ToString()!="")
					{
						// DateTime.Parse uses the current culture, and text that does not parse
						// throws out of the whole method.
						model.v_UpDateTime=DateTime.Parse(ds.Tables[0].Rows[n]["v_UpDateTime"].ToString());
					}
					if(ds.Tables[0].Rows[n]["v_AddTime"].ToString()!="")
					{
						model.v_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["v_AddTime"].ToString());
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
			// This delegates to GetList with an empty filter string, so it goes through the same
			// data-layer call as any filtered list.
			return GetList("");
		}
		
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListPage(int PageSize,int PageIndex ,string strWhere,ref int _zs, ref int _datacount)
		{
		// Both ref arguments are written by the data layer's paging call, and the caller reads
		// them back after it returns.
		return dal.GetListPage( PageSize, PageIndex, strWhere,ref _zs, ref _datacount);
		}
		
		#endregion  Method
		
	}
}
