/*
 * Business-layer class for the relation records that link content to special topics and
 * categories. It passes single-record operations and list queries to a private DAL object of the
 * same name. GetModelByCache adds a per-ID cache in front of the DAL read. GetModelList maps the
 * DAL's rows onto typed relation models.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 信件关系BLL层
	/// </summary>
	public class dorbefen_RelConTher
	{
		/// <summary>
		/// Every method here uses this one DAL object, which is created along with the BLL
		/// instance.
		/// </summary>
		private readonly MelnoLia.DAL.dorbefen_RelConTher dal=new MelnoLia.DAL.dorbefen_RelConTher();
		public dorbefen_RelConTher()
		{}

        #region  BasicMethod
        
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int rct_ID)
		{
			return dal.Exists(rct_ID);
		}

		/// <summary>
		/// 增加一条数据(实体类)
		/// </summary>
		public int  Add(MelnoLia.Model.dorbefen_RelConTher model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据(实体参数)
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_RelConTher model)
		{
			dal.Update(model);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int rct_ID)
        {
			
			dal.Delete(rct_ID);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_RelConTher GetModel(int rct_ID)
		{
			
			return dal.GetModel(rct_ID);
		}

		/// <summary>
		/// 得到一个对象实体，需要缓存。
		/// </summary>
		public MelnoLia.Model.dorbefen_RelConTher GetModelByCache(int rct_ID)
		{
			
			// The key is the fixed prefix joined with the ID, for example
			// "dorbefen_RelConTherModel-3" for ID 3.
			string CacheKey = "dorbefen_RelConTherModel-" + rct_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(rct_ID);
					if (objModel != null)
					{
						// Only a non-null model is stored. It expires "ModelCache" minutes from
						// now, and the zero sliding span means reads do not renew it.
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// A DAL exception is swallowed, leaving objModel null, so the caller gets null and not
			// an error.
			return (MelnoLia.Model.dorbefen_RelConTher)objModel;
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
		public List<MelnoLia.Model.dorbefen_RelConTher> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_RelConTher> modelList = new List<MelnoLia.Model.dorbefen_RelConTher>();
			// The DAL's result must contain a first table. When it has no rows, the loop is
			// skipped and an empty list is returned.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_RelConTher model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_RelConTher();
					// Each numeric column is parsed only when its cell is not blank, because a
					// database null becomes "" through ToString(). A blank cell leaves the model
					// default in place.
					if (ds.Tables[0].Rows[n]["rct_ID"].ToString() != "")
					{
						model.rct_ID = int.Parse(ds.Tables[0].Rows[n]["rct_ID"].ToString());
					}
					if (ds.Tables[0].Rows[n]["rct_KeyId"].ToString() != "")
					{
						model.rct_KeyId = int.Parse(ds.Tables[0].Rows[n]["rct_KeyId"].ToString());
					}
					// The table name is kept as plain text, with no parsing or validation.
					model.rct_ConTable = ds.Tables[0].Rows[n]["rct_ConTable"].ToString();
					// This column name has no "rct_" prefix, so it must be read under exactly this
					// name.
					if (ds.Tables[0].Rows[n]["CustomClassId"].ToString() != "")
					{
						model.CustomClassId = int.Parse(ds.Tables[0].Rows[n]["CustomClassId"].ToString());
					}
					if (ds.Tables[0].Rows[n]["rct_SpecialId"].ToString() != "")
					{
						model.rct_SpecialId = int.Parse(ds.Tables[0].Rows[n]["rct_SpecialId"].ToString());
					}
					if (ds.Tables[0].Rows[n]["rct_SpecialClassId"].ToString() != "")
					{
						model.rct_SpecialClassId = int.Parse(ds.Tables[0].Rows[n]["rct_SpecialClassId"].ToString());
					}
					if (ds.Tables[0].Rows[n]["rct_AddTime"].ToString() != "")
					{
						// DateTime.Parse throws on text it cannot read as a date, which ends the
						// whole mapping.
						model.rct_AddTime = DateTime.Parse(ds.Tables[0].Rows[n]["rct_AddTime"].ToString());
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
			// Uses GetList with an empty condition. The resulting selection depends on the DAL.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
