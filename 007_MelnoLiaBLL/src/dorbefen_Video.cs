/*
 * Business-layer wrapper for video records. Single-field helpers (views, HTML file, custom class
 * ID, template path) and CRUD calls forward to one shared data-layer instance, and GetModelByCache
 * puts a timed cache in front of GetModel. GetModelList maps the first table of the data layer's
 * result into typed models, parsing numbers, flags and times from the column text. GetListPage
 * passes the paging arguments through along with two ref counters.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
using MelnoLia.Utility;
using MelnoLia.Config;
namespace MelnoLia.BLL
{
	/// <summary>
	/// dorbefen_Video
	/// </summary>
	public class dorbefen_Video
	{
		private readonly MelnoLia.DAL.dorbefen_Video dal=new MelnoLia.DAL.dorbefen_Video();
		public dorbefen_Video()
		{}
		public string GetViews(int id)
		{
			return dal.GetViews(id);
		}
		public void UpViews(int id)
		{
			dal.UpViews(id);
		}
		public string GetHtmlFileById(int id)
		{
			return dal.GetHtmlFileById(id);
		}
		public string GetCustomClassIdById(int id)
		{
			return dal.GetCustomClassIdById(id);
		}
		public string GetTemPathById(int id)
		{
			return dal.GetTemPathById(id);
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
		/// 判断值是否存在
		/// </summary>
		public bool Exists(int v_ID)
		{
			return dal.Exists(v_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		/// <param name="model">对象实体对象值</param>
		public int Add(MelnoLia.Model.dorbefen_Video model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		/// <param name="model">对象实体对象值</param>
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
		/// 得到一个实体对象
		/// </summary>
		public MelnoLia.Model.dorbefen_Video GetModel(int v_ID)
		{
			
			return dal.GetModel(v_ID);
		}

		/// <summary>
		/// 得到缓存的一个实体对象
		/// </summary>
		public MelnoLia.Model.dorbefen_Video GetModelByCache(int v_ID)
		{
			
			// The key is this prefix plus v_ID, e.g. 7 gives "dorbefen_VideoModel-7". Update here
			// does not clear this key, so a cached model can lag behind database changes until it
			// expires.
			string CacheKey = "dorbefen_VideoModel-" + v_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					// A load that throws is swallowed by the empty catch and yields null; a null
					// result is not cached.
					objModel = dal.GetModel(v_ID);
					if (objModel != null)
					{
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						// Expiry is now plus the "ModelCache" setting in minutes, e.g. 15 gives
						// fifteen minutes.
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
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
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_Video model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_Video();
					// Numeric columns are parsed only when their text is non-empty. A database
					// NULL leaves the model's default, and non-numeric text makes int.Parse throw.
					if(ds.Tables[0].Rows[n]["v_ID"].ToString()!="")
					{
						model.v_ID=int.Parse(ds.Tables[0].Rows[n]["v_ID"].ToString());
					}
					// Text columns are copied as they are, so a NULL becomes an empty string
					// rather than null.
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
					// Flags accept either "1" or "true" in any case, since a bit column can read
					// back as text in either form. Any other non-empty text, such as "0" or
					// "False", gives false, and empty text leaves the default.
					if(ds.Tables[0].Rows[n]["v_PageWay"].ToString()!="")
					{
						if((ds.Tables[0].Rows[n]["v_PageWay"].ToString()=="1")||(ds.Tables[0].Rows[n]["v_PageWay"].ToString().ToLower()=="true"))
						{
							model.v_PageWay=true;
						}
						else
						{
							model.v_PageWay=false;
						}
					}
					// Same rule as v_PageWay: "1" or "true" in any case gives true, and other
					// non-empty text gives false.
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
					// Both times are parsed from the column's text form using the current culture;
					// text that cannot be parsed throws.
					if(ds.Tables[0].Rows[n]["v_UpDateTime"].ToString()!="")
					{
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
			// An empty filter string is forwarded; which rows that selects is set by the data
			// layer.
			return GetList("");
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListPage(int PageSize, int PageIndex, string strWhere,ref int _zs,ref int _datacount)
		{
			// PageSize comes before PageIndex here, and the ref counters let any values set by the
			// data layer reach the caller.
			return dal.GetListPage( PageSize, PageIndex, strWhere,ref _zs,ref _datacount);
		}

		#endregion  BasicMethod
	}
}
