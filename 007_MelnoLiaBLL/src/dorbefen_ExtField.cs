/*
 * Business-layer wrapper for extension-field records. Every call goes to one private data-access
 * object, which is created with each wrapper and is the only state held. GetModelByCache checks
 * the shared DataCache first and fills it from GetModel on a miss. Entries expire after the
 * configured number of minutes. GetModelList reads the first table of the DataSet returned by
 * GetList. It copies the type name, fifteen name columns and the add time into a new model for
 * each row.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
using System.Data.OleDb;
namespace MelnoLia.BLL
{
	/// <summary>
	/// dorbefen_ExtField
	/// </summary>
	public class dorbefen_ExtField
	{
		private readonly MelnoLia.DAL.dorbefen_ExtField dal=new MelnoLia.DAL.dorbefen_ExtField();
		public dorbefen_ExtField()
		{}
		#region  Method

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
		public bool Exists(int extf_ID)
		{
			return dal.Exists(extf_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_ExtField model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_ExtField model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int extf_ID)
		{
			
			dal.Delete(extf_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_ExtField GetModel(int extf_ID)
		{
			
			return dal.GetModel(extf_ID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Model.dorbefen_ExtField GetModelByCache(int extf_ID)
		{
			
			string CacheKey = "dorbefen_ExtFieldModel-" + extf_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			// A cache miss goes to the data layer. A null model is not stored, so IDs with no
			// record are looked up again on every call.
			if (objModel == null)
			{
				// If loading or caching throws, the exception is dropped. When the load is what
				// failed, objModel is still null and null is returned.
				try
				{
					objModel = dal.GetModel(extf_ID);
					if (objModel != null)
					{
						// The configured value is added as minutes to the current time, giving an
						// absolute expiry. For example, 20 means the entry is dropped 20 minutes
						// after it is stored, since the sliding expiration is zero.
						int ModelCache =MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (MelnoLia.Model.dorbefen_ExtField)objModel;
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
		public List<MelnoLia.Model.dorbefen_ExtField> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_ExtField> modelList = new List<MelnoLia.Model.dorbefen_ExtField>();
			// With no rows the loop is skipped and an empty list is returned.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_ExtField model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_ExtField();
					// DBNull becomes an empty string through ToString, so a missing ID leaves the
					// model's default value. Non-numeric text throws from int.Parse.
					if(ds.Tables[0].Rows[n]["extf_ID"].ToString()!="")
					{
						model.extf_ID=int.Parse(ds.Tables[0].Rows[n]["extf_ID"].ToString());
					}
					// Text columns are assigned straight from ToString, so a DBNull value becomes
					// an empty string rather than null. These fields need no empty check.
					model.extf_Type_Name=ds.Tables[0].Rows[n]["extf_Type_Name"].ToString();
					model.extf_Name1=ds.Tables[0].Rows[n]["extf_Name1"].ToString();
					model.extf_Name2=ds.Tables[0].Rows[n]["extf_Name2"].ToString();
					model.extf_Name3=ds.Tables[0].Rows[n]["extf_Name3"].ToString();
					model.extf_Name4=ds.Tables[0].Rows[n]["extf_Name4"].ToString();
					model.extf_Name5=ds.Tables[0].Rows[n]["extf_Name5"].ToString();
					model.extf_Name6=ds.Tables[0].Rows[n]["extf_Name6"].ToString();
					model.extf_Name7=ds.Tables[0].Rows[n]["extf_Name7"].ToString();
					model.extf_Name8=ds.Tables[0].Rows[n]["extf_Name8"].ToString();
					model.extf_Name9=ds.Tables[0].Rows[n]["extf_Name9"].ToString();
					model.extf_Name10=ds.Tables[0].Rows[n]["extf_Name10"].ToString();
					model.extf_Name11=ds.Tables[0].Rows[n]["extf_Name11"].ToString();
					model.extf_Name12=ds.Tables[0].Rows[n]["extf_Name12"].ToString();
					model.extf_Name13=ds.Tables[0].Rows[n]["extf_Name13"].ToString();
					model.extf_Name14=ds.Tables[0].Rows[n]["extf_Name14"].ToString();
					model.extf_Name15=ds.Tables[0].Rows[n]["extf_Name15"].ToString();
					// An empty add time keeps the model's default. Other text is parsed with the
					// current culture's date rules.
					if(ds.Tables[0].Rows[n]["extf_AddTime"].ToString()!="")
					{
						model.extf_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["extf_AddTime"].ToString());
					}
					modelList.Add(model);
				}
			}
			return modelList;
		}
		/// <summary>
		/// 获得全部数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Forwards an empty filter string to GetList.
			return GetList("");
		}
		#endregion  Method

		

	}
}
