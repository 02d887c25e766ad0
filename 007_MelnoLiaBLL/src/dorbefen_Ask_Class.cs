/*
 * Business-layer class for the ask category table. It forwards lookups, inserts, updates and
 * deletes by ID to a private DAL object of the same name. GetModelByCache serves single records
 * from a shared cache before asking the DAL. GetModelList builds typed category models from the
 * rows the DAL returns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 问政栏目BLL层
	/// </summary>
	public class dorbefen_Ask_Class
	{
		private readonly MelnoLia.DAL.dorbefen_Ask_Class dal=new MelnoLia.DAL.dorbefen_Ask_Class();
		public dorbefen_Ask_Class()
		{}

		#region  BasicMethod

    
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
		// The value comes from the DAL unchanged; this layer neither reserves nor increments the
		// ID.
		return dal.GetMaxId();
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ask_Class_ID)
		{
			return dal.Exists(ask_Class_ID);
		}

		/// <summary>
		/// 增加一条数据(实体类)
		/// </summary>
		public int  Add(MelnoLia.Model.dorbefen_Ask_Class model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据(实体参数)
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_Ask_Class model)
		{
			dal.Update(model);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int ask_Class_ID)
        {
			
			dal.Delete(ask_Class_ID);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Ask_Class GetModel(int ask_Class_ID)
		{
			
			return dal.GetModel(ask_Class_ID);
		}

		/// <summary>
		/// 得到一个对象实体，需要缓存。
		/// </summary>
		public MelnoLia.Model.dorbefen_Ask_Class GetModelByCache(int ask_Class_ID)
		{
			
			// The cache key is the prefix plus the ID. For example, category 12 maps to
			// "dorbefen_Ask_ClassModel-12", which is separate from the keys the other BLL classes
			// use.
			string CacheKey = "dorbefen_Ask_ClassModel-" + ask_Class_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(ask_Class_ID);
					if (objModel != null)
					{
						// The lifetime is read from config on every cache miss, so a changed
						// "ModelCache" value applies to the next entry stored.
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// The result is null when the DAL finds nothing or its call throws, because the catch
			// block discards the exception.
			return (MelnoLia.Model.dorbefen_Ask_Class)objModel;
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
		public List<MelnoLia.Model.dorbefen_Ask_Class> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_Ask_Class> modelList = new List<MelnoLia.Model.dorbefen_Ask_Class>();
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_Ask_Class model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_Ask_Class();
					// A blank cell, which is how a database null reads after ToString(), skips
					// parsing, and the ID stays at the model default.
					if (ds.Tables[0].Rows[n]["ask_Class_ID"].ToString() != "")
					{
						model.ask_Class_ID = int.Parse(ds.Tables[0].Rows[n]["ask_Class_ID"].ToString());
					}
					model.ask_Class_Name = ds.Tables[0].Rows[n]["ask_Class_Name"].ToString();
					// The parent ID is copied as text with no parse, so a null cell becomes an
					// empty string, not a number.
					model.ask_Class_Parent_Id = ds.Tables[0].Rows[n]["ask_Class_Parent_Id"].ToString();
					if (ds.Tables[0].Rows[n]["ask_Class_AddTime"].ToString() != "")
					{
						model.ask_Class_AddTime = DateTime.Parse(ds.Tables[0].Rows[n]["ask_Class_AddTime"].ToString());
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
			// Hands an empty condition to GetList, leaving the choice of rows to the DAL.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
