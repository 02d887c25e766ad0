/*
 * Business-layer wrapper for special-topic (专题) records. CRUD and list calls forward to one shared
 * data-layer instance, and GetModelByCache puts a timed cache in front of GetModel. GetModelList
 * maps the first table of the data layer's result into typed models. Update and Delete return
 * nothing, so callers get no success flag from them.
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
	/// dorbefen_SpecialClass
	/// </summary>
	public class dorbefen_SpecialClass
	{
		private readonly MelnoLia.DAL.dorbefen_SpecialClass dal=new MelnoLia.DAL.dorbefen_SpecialClass();
		public dorbefen_SpecialClass()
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
		/// 判断值是否存在
		/// </summary>
		public bool Exists(int spec_ID)
		{
			return dal.Exists(spec_ID);
		}

		/// <summary>
		/// 增加专题
		/// </summary>
		/// <param name="model">对象实体对象值</param>
		public int Add(MelnoLia.Model.dorbefen_SpecialClass model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新专题
		/// </summary>
		/// <param name="model">对象实体对象值</param>
		public void Update(MelnoLia.Model.dorbefen_SpecialClass model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除专题
		/// </summary>
		public void Delete(int spec_ID)
		{
			
			dal.Delete(spec_ID);
		}

		/// <summary>
		/// 得到一个实体对象
		/// </summary>
		public MelnoLia.Model.dorbefen_SpecialClass GetModel(int spec_ID)
		{
			
			return dal.GetModel(spec_ID);
		}

		/// <summary>
		/// 得到缓存的一个实体对象
		/// </summary>
		public MelnoLia.Model.dorbefen_SpecialClass GetModelByCache(int spec_ID)
		{
			
			// The cache key is this prefix plus spec_ID. Null loads are not cached, and any
			// exception in the try block is swallowed, which yields null.
			string CacheKey = "dorbefen_SpecialClassModel-" + spec_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(spec_ID);
					if (objModel != null)
					{
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						// Expiry is now plus the "ModelCache" setting in minutes.
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (MelnoLia.Model.dorbefen_SpecialClass)objModel;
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
		public List<MelnoLia.Model.dorbefen_SpecialClass> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_SpecialClass> modelList = new List<MelnoLia.Model.dorbefen_SpecialClass>();
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_SpecialClass model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_SpecialClass();
					// A database NULL reads as an empty string, so the ID keeps its default value.
					// Non-numeric text makes int.Parse throw.
					if(ds.Tables[0].Rows[n]["spec_ID"].ToString()!="")
					{
						model.spec_ID=int.Parse(ds.Tables[0].Rows[n]["spec_ID"].ToString());
					}
					// String columns are copied without a check, so a NULL becomes an empty string
					// rather than null.
					model.spec_Name=ds.Tables[0].Rows[n]["spec_Name"].ToString();
					if(ds.Tables[0].Rows[n]["spec_SpecialID"].ToString()!="")
					{
						model.spec_SpecialID=int.Parse(ds.Tables[0].Rows[n]["spec_SpecialID"].ToString());
					}
					if(ds.Tables[0].Rows[n]["spec_AddTime"].ToString()!="")
					{
						// DateTime.Parse reads the column's text form using the current culture.
						model.spec_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["spec_AddTime"].ToString());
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

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListPage(int PageSize,int PageIndex,string strWhere,ref int _zs,ref int _datacount)
		{
			// The two ref counters are passed by reference, so any values the data layer assigns
			// reach the caller.
			return dal.GetListPage( PageSize, PageIndex, strWhere,ref _zs,ref _datacount);
		}

		#endregion  BasicMethod
	}
}
