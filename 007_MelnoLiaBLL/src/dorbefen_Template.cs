/*
 * Business-layer wrapper for template records. CRUD and list calls go to one shared data-layer
 * instance, and GetModelByCache puts a timed cache in front of GetModel. The static
 * GetTemIdByTemPath looks up a template ID from its file path.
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
	/// dorbefen_Template
	/// </summary>
	public class dorbefen_Template
	{
		private readonly MelnoLia.DAL.dorbefen_Template dal=new MelnoLia.DAL.dorbefen_Template();
		public dorbefen_Template()
		{}
		public static int GetTemIdByTemPath(string path)
		{
			int temid = 0;
			// The method is static, so it cannot use the instance field and creates its own
			// data-layer object.
			MelnoLia.DAL.dorbefen_Template dl = new MelnoLia.DAL.dorbefen_Template();
			// Single quotes are doubled and a null path becomes an empty string, e.g. path a'b
			// gives the filter tem_FilePath='a''b'.
			DataSet df = dl.GetList("tem_FilePath='" + (path ?? "").Replace("'", "''") + "'");
			// If several templates share a path, only the first matching row is used; with no
			// match, temid stays 0.
			if (df != null && df.Tables[0].Rows.Count > 0)
			{
				temid = xytools.StringToInt(df.Tables[0].Rows[0]["tem_ID"].ToString(), 0);
			}
			return temid;
		}
		#region  BasicMethod

		/// <summary>
		/// 判断值是否存在
		/// </summary>
		public bool Exists(int tem_ID)
		{
			return dal.Exists(tem_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		/// <param name="model">对象实体对象值</param>
		public int Add(MelnoLia.Model.dorbefen_Template model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		/// <param name="model">对象实体对象值</param>
		public void Update(MelnoLia.Model.dorbefen_Template model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int tem_ID)
		{
			
			dal.Delete(tem_ID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Template GetModel(int tem_ID)
		{
			
			return dal.GetModel(tem_ID);
		}

		/// <summary>
		/// 得到缓存的一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Template GetModelByCache(int tem_ID)
		{
			
			// The key is this prefix plus tem_ID. Null loads are not cached, and an exception
			// during the load is swallowed and yields null. Expiry is now plus the "ModelCache"
			// setting in minutes.
			string CacheKey = "dorbefen_TemplateModel-" + tem_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(tem_ID);
					if (objModel != null)
					{
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (MelnoLia.Model.dorbefen_Template)objModel;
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
		public List<MelnoLia.Model.dorbefen_Template> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_Template> modelList = new List<MelnoLia.Model.dorbefen_Template>();
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_Template model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_Template();
					// ID, type and time are set only when the column text is non-empty. A database
					// NULL leaves the default, and bad text makes Parse throw.
					if(ds.Tables[0].Rows[n]["tem_ID"].ToString()!="")
					{
						model.tem_ID=int.Parse(ds.Tables[0].Rows[n]["tem_ID"].ToString());
					}
					// Text columns are copied without a check, so a NULL becomes an empty string.
					model.tem_Acon=ds.Tables[0].Rows[n]["tem_Acon"].ToString();
					model.tem_FilePath=ds.Tables[0].Rows[n]["tem_FilePath"].ToString();
					model.tem_ConTable=ds.Tables[0].Rows[n]["tem_ConTable"].ToString();
					if(ds.Tables[0].Rows[n]["tem_Type"].ToString()!="")
					{
						model.tem_Type=int.Parse(ds.Tables[0].Rows[n]["tem_Type"].ToString());
					}
					if(ds.Tables[0].Rows[n]["tem_AddTime"].ToString()!="")
					{
						model.tem_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["tem_AddTime"].ToString());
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
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
