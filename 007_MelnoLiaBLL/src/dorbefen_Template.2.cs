/*
 * Business-layer class for templates. Exists, Add, Update, Delete, GetModel and GetList pass
 * straight to a private DAL object of the same name. GetModelByCache returns a cached template by
 * ID and fills the cache from the DAL on a miss. GetModelList converts the DAL's DataSet rows into
 * typed template models.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 模板BLL层
	/// </summary>
	public class dorbefen_Template
	{
		private readonly MelnoLia.DAL.dorbefen_Template dal=new MelnoLia.DAL.dorbefen_Template();
		public dorbefen_Template()
		{}

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int tem_ID)
		{
			return dal.Exists(tem_ID);
		}

		/// <summary>
		/// 增加一条数据(实体类)
		/// </summary>
		public int  Add(MelnoLia.Model.dorbefen_Template model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据(实体参数)
		/// </summary>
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
		/// 得到一个对象实体，需要缓存。
		/// </summary>
		public MelnoLia.Model.dorbefen_Template GetModelByCache(int tem_ID)
		{
			
			// The key is the prefix plus the ID, so template 4 uses "dorbefen_TemplateModel-4" and
			// templates never share an entry.
			string CacheKey = "dorbefen_TemplateModel-" + tem_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(tem_ID);
					if (objModel != null)
					{
						// The entry's absolute expiry is now plus the configured minutes.
						// TimeSpan.Zero is passed for the sliding window, so later reads do not
						// extend it.
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// If the DAL throws, the catch leaves objModel null and null is returned.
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
					// Only a non-blank cell is parsed. ToString() turns a database null into "",
					// which leaves the ID at its model default.
					if (ds.Tables[0].Rows[n]["tem_ID"].ToString() != "")
					{
						model.tem_ID = int.Parse(ds.Tables[0].Rows[n]["tem_ID"].ToString());
					}
					model.tem_Acon = ds.Tables[0].Rows[n]["tem_Acon"].ToString();
					model.tem_FilePath = ds.Tables[0].Rows[n]["tem_FilePath"].ToString();
					model.tem_ConTable = ds.Tables[0].Rows[n]["tem_ConTable"].ToString();
					// The type column is parsed as an int when present, and a non-numeric value
					// throws out of the whole call.
					if (ds.Tables[0].Rows[n]["tem_Type"].ToString() != "")
					{
						model.tem_Type = int.Parse(ds.Tables[0].Rows[n]["tem_Type"].ToString());
					}
					if (ds.Tables[0].Rows[n]["tem_AddTime"].ToString() != "")
					{
						model.tem_AddTime = DateTime.Parse(ds.Tables[0].Rows[n]["tem_AddTime"].ToString());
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
			// Passes an empty condition to GetList, and the DAL decides how to treat it.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
