/*
 * Business-layer class for categories within a special topic. It passes single-record and list
 * operations to a private DAL object of the same name. GetModelByCache keeps one cache entry per
 * category ID. GetModelList maps the DAL's rows onto typed models, parsing numeric and date
 * columns only when the cell is not blank. GetListPage forwards paging arguments and the caller's
 * ref counters to the DAL.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 专题栏目BLL层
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
		// Returns the DAL's value as is. Nothing here reserves that ID for a later Add.
		return dal.GetMaxId();
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int spec_ID)
		{
			return dal.Exists(spec_ID);
		}

		/// <summary>
		/// 增加一条数据(实体类)
		/// </summary>
		public int  Add(MelnoLia.Model.dorbefen_SpecialClass model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据(实体参数)
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_SpecialClass model)
		{
			dal.Update(model);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int spec_ID)
        {
			
			dal.Delete(spec_ID);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_SpecialClass GetModel(int spec_ID)
		{
			
			return dal.GetModel(spec_ID);
		}

		/// <summary>
		/// 得到一个对象实体，需要缓存。
		/// </summary>
		public MelnoLia.Model.dorbefen_SpecialClass GetModelByCache(int spec_ID)
		{
			
			// Example key: category 9 is stored as "dorbefen_SpecialClassModel-9".
			string CacheKey = "dorbefen_SpecialClassModel-" + spec_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(spec_ID);
					if (objModel != null)
					{
						// Only non-null models are stored, and each expires at now plus the
						// configured "ModelCache" minutes. An unknown ID is looked up in the
						// database every time.
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// An exception in the DAL read is discarded, so the caller sees null.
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
					// A database null reads as "" and is skipped, so the ID keeps its default.
					// Text that is not a whole number makes int.Parse throw.
					if (ds.Tables[0].Rows[n]["spec_ID"].ToString() != "")
					{
						model.spec_ID = int.Parse(ds.Tables[0].Rows[n]["spec_ID"].ToString());
					}
					model.spec_Name = ds.Tables[0].Rows[n]["spec_Name"].ToString();
					// The owning topic's ID is parsed as an int, and a blank cell leaves the model
					// default.
					if (ds.Tables[0].Rows[n]["spec_SpecialID"].ToString() != "")
					{
						model.spec_SpecialID = int.Parse(ds.Tables[0].Rows[n]["spec_SpecialID"].ToString());
					}
					if (ds.Tables[0].Rows[n]["spec_AddTime"].ToString() != "")
					{
						model.spec_AddTime = DateTime.Parse(ds.Tables[0].Rows[n]["spec_AddTime"].ToString());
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
			// The page size, page index and condition go to the DAL unchanged. Any values the DAL
			// writes to the two ref parameters reach the caller.
			return dal.GetListPage(PageSize,PageIndex,strWhere,ref _zs,ref _datacount);
		}

		#endregion  BasicMethod
	}
}
