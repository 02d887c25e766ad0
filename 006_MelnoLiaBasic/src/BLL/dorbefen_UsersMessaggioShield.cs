/*
 * Business-layer class for these records that hands most calls unchanged to its own data-access
 * object. GetModelByCache puts the shared DataCache in front of a lookup by id and asks the data
 * layer only on a miss. DataTableToList delegates each row to the data layer's DataRowToModel and
 * skips null results, and GetModelList runs the data layer's filtered query through it.
 */
namespace MelnoLia.Basic.BLL
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using MelnoLia.Utility;
	using MelnoLia.Data.Model;
    /// <summary>
	/// dorbefen_UsersMessaggioShield
	/// </summary>
	public class dorbefen_UsersMessaggioShield
	{
		/// <summary>
		/// Each instance makes its own data-access object, and every method here goes through it.
		/// </summary>
		private readonly MelnoLia.Basic.DAL.dorbefen_UsersMessaggioShield dal=new MelnoLia.Basic.DAL.dorbefen_UsersMessaggioShield();
		public dorbefen_UsersMessaggioShield()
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
		public bool Exists(int Id)
		{
			return dal.Exists(Id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_UsersMessaggioShield model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MelnoLia.Data.Model.dorbefen_UsersMessaggioShield model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int Id)
		{
			
			return dal.Delete(Id);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string Idlist )
		{
            // Only the result of PageValidate.SafeLongFilter, called with 0 and ',', reaches the
            // data layer, not the raw id list.
            string list = PageValidate.SafeLongFilter(Idlist, 0, ',');
			return dal.DeleteList(list );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_UsersMessaggioShield GetModel(int Id)
		{
			return dal.GetModel(Id);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_UsersMessaggioShield GetModelByCache(int Id)
		{
			
			// The key joins the type name and the id, for example
			// "dorbefen_UsersMessaggioShieldModel-42", so ids from other tables cannot collide with it.
			string CacheKey = "dorbefen_UsersMessaggioShieldModel-" + Id;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			// A null read counts as a miss, and null models are never stored, so an unknown id
			// reaches the data layer on every call.
			if (objModel == null)
			{
				// Exceptions are discarded: a failed load returns null, but a load that succeeded
				// before SetCache threw still returns the model.
				try
				{
					objModel = dal.GetModel(Id);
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
			return (MelnoLia.Data.Model.dorbefen_UsersMessaggioShield)objModel;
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
        public List<MelnoLia.Data.Model.dorbefen_UsersMessaggioShield> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the DataSet is converted.
            return DataTableToList(ds.Tables[0]);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_UsersMessaggioShield> DataTableToList(DataTable dt)
		{
			// Never null; no rows gives an empty list.
			List<MelnoLia.Data.Model.dorbefen_UsersMessaggioShield> modelList = new List<MelnoLia.Data.Model.dorbefen_UsersMessaggioShield>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Data.Model.dorbefen_UsersMessaggioShield model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Rows for which DataRowToModel returns null are dropped, so 5 rows with one
					// null result give a list of 4.
					model = dal.DataRowToModel(dt.Rows[n]);
					if (model != null)
					{
						modelList.Add(model);
					}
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
