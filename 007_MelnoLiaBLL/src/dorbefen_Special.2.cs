/*
 * Business-layer class for special topics. Along with the pass-through CRUD and list calls, it
 * forwards three lookups by topic ID: the generated HTML file, the bound custom category ID and
 * the template path. GetModelByCache keeps single topics in a shared cache for a configured time.
 * GetModelList maps the DAL's rows onto typed models, with three boolean columns read from text.
 * GetListPage forwards paging and returns the DAL's DataSet, and the caller's two ref counters are
 * passed straight through to the DAL.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 专题表BLL层
	/// </summary>
	public class dorbefen_Special
	{
		/// <summary>
		/// A private DAL instance that every method of this class calls. No other state is held.
		/// </summary>
		private readonly MelnoLia.DAL.dorbefen_Special dal=new MelnoLia.DAL.dorbefen_Special();
		public dorbefen_Special()
		{}

        /// <summary>
        /// 获取专题生成后的HTML文件路径
        /// </summary>
        public string GetHtmlFileById(int id)
        {
            // All three string lookups in this group pass the ID through and return the DAL's
            // string unchanged, including a null or empty result.
            return dal.GetHtmlFileById(id);
        }

        /// <summary>
        /// 获取栏目绑定的自定义模板ID
        /// </summary>
        public string GetCustomClassIdById(int id)
        {
            return dal.GetCustomClassIdById(id);
        }

		/// <summary>
		/// 获取自定义模板路径
		/// </summary>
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
		public bool Exists(int spe_ID)
		{
			return dal.Exists(spe_ID);
		}

		/// <summary>
		/// 增加一条数据(实体类)
		/// </summary>
		public int  Add(MelnoLia.Model.dorbefen_Special model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据(实体参数)
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_Special model)
		{
			dal.Update(model);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int spe_ID)
        {
			
			dal.Delete(spe_ID);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Special GetModel(int spe_ID)
		{
			
			return dal.GetModel(spe_ID);
		}

		/// <summary>
		/// 得到一个对象实体，需要缓存。
		/// </summary>
		public MelnoLia.Model.dorbefen_Special GetModelByCache(int spe_ID)
		{
			
			// For topic 42 the key is "dorbefen_SpecialModel-42". A cached object is returned as
			// is without asking the DAL.
			string CacheKey = "dorbefen_SpecialModel-" + spe_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(spe_ID);
					if (objModel != null)
					{
						// The config value is read each time a miss is filled. The entry then
						// expires at that many minutes from now, with no sliding renewal.
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// The result is null when the DAL returns null or throws, since the empty catch hides
			// the exception.
			return (MelnoLia.Model.dorbefen_Special)objModel;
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
		public List<MelnoLia.Model.dorbefen_Special> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_Special> modelList = new List<MelnoLia.Model.dorbefen_Special>();
			// The method assumes the DAL returns at least one table. Zero rows produce an empty
			// list.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_Special model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_Special();
					if (ds.Tables[0].Rows[n]["spe_ID"].ToString() != "")
					{
						// Numeric cells are parsed only when not blank, because a database null
						// turns into "". Blank cells leave the property at its model default.
						model.spe_ID = int.Parse(ds.Tables[0].Rows[n]["spe_ID"].ToString());
					}
					// The text columns from here down are copied directly, so a null cell becomes
					// an empty string and not null.
					model.spe_Attribute = ds.Tables[0].Rows[n]["spe_Attribute"].ToString();
					model.spe_Title = ds.Tables[0].Rows[n]["spe_Title"].ToString();
					model.spe_Reading = ds.Tables[0].Rows[n]["spe_Reading"].ToString();
					model.spe_Tags = ds.Tables[0].Rows[n]["spe_Tags"].ToString();
					model.spe_IntroPic = ds.Tables[0].Rows[n]["spe_IntroPic"].ToString();
					model.spe_Author = ds.Tables[0].Rows[n]["spe_Author"].ToString();
					model.spe_KeyWords = ds.Tables[0].Rows[n]["spe_KeyWords"].ToString();
					model.spe_Description = ds.Tables[0].Rows[n]["spe_Description"].ToString();
					model.spe_HtmlFile = ds.Tables[0].Rows[n]["spe_HtmlFile"].ToString();
					model.spe_HrefUrl = ds.Tables[0].Rows[n]["spe_HrefUrl"].ToString();
					model.spe_Ato = ds.Tables[0].Rows[n]["spe_Ato"].ToString();
					if (ds.Tables[0].Rows[n]["spe_Uid"].ToString() != "")
					{
						model.spe_Uid = int.Parse(ds.Tables[0].Rows[n]["spe_Uid"].ToString());
					}
					if (ds.Tables[0].Rows[n]["CustomClassId"].ToString() != "")
					{
						model.CustomClassId = int.Parse(ds.Tables[0].Rows[n]["CustomClassId"].ToString());
					}
					if (ds.Tables[0].Rows[n]["spe_AudiTing"].ToString() != "")
					{
						model.spe_AudiTing = int.Parse(ds.Tables[0].Rows[n]["spe_AudiTing"].ToString());
					}
					if (ds.Tables[0].Rows[n]["spe_Views"].ToString() != "")
					{
						model.spe_Views = int.Parse(ds.Tables[0].Rows[n]["spe_Views"].ToString());
					}
					if (ds.Tables[0].Rows[n]["spe_IsAllowComment"].ToString() != "")
					{
						// A cell counts as true when it reads "1" or, ignoring case, "true". Any
						// other non-empty text sets false, and a blank cell leaves the default.
						// The next two flags use the same rule.
						if ((ds.Tables[0].Rows[n]["spe_IsAllowComment"].ToString() == "1") || (ds.Tables[0].Rows[n]["spe_IsAllowComment"].ToString().ToLower() == "true"))
						{
						model.spe_IsAllowComment = true;
						}
						else
						{
							model.spe_IsAllowComment = false;
						}
					}
					if (ds.Tables[0].Rows[n]["spe_IsCreated"].ToString() != "")
					{
						if ((ds.Tables[0].Rows[n]["spe_IsCreated"].ToString() == "1") || (ds.Tables[0].Rows[n]["spe_IsCreated"].ToString().ToLower() == "true"))
						{
						model.spe_IsCreated = true;
						}
						else
						{
							model.spe_IsCreated = false;
						}
					}
					if (ds.Tables[0].Rows[n]["spe_Build"].ToString() != "")
					{
						if ((ds.Tables[0].Rows[n]["spe_Build"].ToString() == "1") || (ds.Tables[0].Rows[n]["spe_Build"].ToString().ToLower() == "true"))
						{
						model.spe_Build = true;
						}
						else
						{
							model.spe_Build = false;
						}
					}
					if (ds.Tables[0].Rows[n]["spe_UpDateTime"].ToString() != "")
					{
						// Both date columns are parsed with DateTime.Parse under the current
						// culture. A value it cannot read throws, and no list is returned.
						model.spe_UpDateTime = DateTime.Parse(ds.Tables[0].Rows[n]["spe_UpDateTime"].ToString());
					}
					if (ds.Tables[0].Rows[n]["spe_AddTime"].ToString() != "")
					{
						model.spe_AddTime = DateTime.Parse(ds.Tables[0].Rows[n]["spe_AddTime"].ToString());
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
			// Calls GetList with an empty condition. What that selects is up to the DAL.
			return GetList("");
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListPage(int PageSize,int PageIndex,string strWhere,ref int _zs,ref int _datacount)
		{
			// Both ref counters are handed to the DAL, which may set them. The DataSet comes back
			// unchanged.
			return dal.GetListPage(PageSize,PageIndex,strWhere,ref _zs,ref _datacount);
		}


	}
}
