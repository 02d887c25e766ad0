/*
 * Business-logic wrapper for a record holding fifteen integer type columns plus an external id and
 * a timestamp. Every call goes to one data-access instance. GetModelByCache adds a read-through
 * cache keyed by id, and GetModelList rebuilds each row as a model, parsing every column as a
 * number or date.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 业务逻辑类xyc_FieldFrom 的摘要说明。
	/// </summary>
	public class dorbefen_FieldFrom
	{
		/// <summary>
		/// Shared by all methods for the life of this object.
		/// </summary>
		private readonly MelnoLia.DAL.dorbefen_FieldFrom dal=new MelnoLia.DAL.dorbefen_FieldFrom();
		public dorbefen_FieldFrom()
		{}
		#region  BasicMethod

		/// <summary>
		/// 数据库最大ID
		/// </summary>
		public int GetMaxId()
		{
		// The value comes straight from the data layer.
		return dal.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int fief_ID)
		{
			return dal.Exists(fief_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_FieldFrom model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_FieldFrom model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int fief_ID)
		{
			
			dal.Delete(fief_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_FieldFrom GetModel(int fief_ID)
		{
			
			return dal.GetModel(fief_ID);
		}

		/// <summary>
		/// 得到一个对象实体（缓存）
		/// </summary>
		public MelnoLia.Model.dorbefen_FieldFrom GetModelByCache(int fief_ID)
		{
			
			// Key is the type name plus id, e.g. id 9 gives "dorbefen_FieldFromModel-9".
			string CacheKey = "dorbefen_FieldFromModel-" + fief_ID;
			// The cache is checked before the database, so repeated reads of the same id within
			// the expiry window skip the query.
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// The load and the cache write sit in a catch-all, so a database error returns
				// null rather than throwing.
				try
				{
					objModel = dal.GetModel(fief_ID);
					// A missing record yields null and is not cached.
					if (objModel != null)
					{
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						// Lifetime comes from config in minutes; for example, 5 sets the expiry to
						// five minutes after now.
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// Null when the record is missing or loading failed.
			return (MelnoLia.Model.dorbefen_FieldFrom)objModel;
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
		public List<MelnoLia.Model.dorbefen_FieldFrom> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_FieldFrom> modelList = new List<MelnoLia.Model.dorbefen_FieldFrom>();
			// Only Tables[0] is read; an empty table gives an empty list.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_FieldFrom model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_FieldFrom();
					// Empty text means a NULL column, and that field then keeps its default;
					// non-numeric text makes int.Parse throw and abandons the whole list.
					if(ds.Tables[0].Rows[n]["fief_ID"].ToString()!="")
					{
						model.fief_ID=int.Parse(ds.Tables[0].Rows[n]["fief_ID"].ToString());
					}
					// fief_Type1 to fief_Type15 all follow this same empty check and then
					// int.Parse.
					if(ds.Tables[0].Rows[n]["fief_Type1"].ToString()!="")
					{
						model.fief_Type1=int.Parse(ds.Tables[0].Rows[n]["fief_Type1"].ToString());
					}
					if(ds.Tables[0].Rows[n]["fief_Type2"].ToString()!="")
					{
						model.fief_Type2=int.Parse(ds.Tables[0].Rows[n]["fief_Type2"].ToString());
					}
					if(ds.Tables[0].Rows[n]["fief_Type3"].ToString()!="")
					{
						model.fief_Type3=int.Parse(ds.Tables[0].Rows[n]["fief_Type3"].ToString());
					}
					if(ds.Tables[0].Rows[n]["fief_Type4"].ToString()!="")
					{
						model.fief_Type4=int.Parse(ds.Tables[0].Rows[n]["fief_Type4"].ToString());
					}
					if(ds.Tables[0].Rows[n]["fief_Type5"].ToString()!="")
					{
						model.fief_Type5=int.Parse(ds.Tables[0].Rows[n]["fief_Type5"].ToString());
					}
					if(ds.Tables[0].Rows[n]["fief_Type6"].ToString()!="")
					{
						model.fief_Type6=int.Parse(ds.Tables[0].Rows[n]["fief_Type6"].ToString());
					}
					if(ds.Tables[0].Rows[n]["fief_Type7"].ToString()!="")
					{
						model.fief_Type7=int.Parse(ds.Tables[0].Rows[n]["fief_Type7"].ToString());
					}
					if(ds.Tables[0].Rows[n]["fief_Type8"].ToString()!="")
					{
						model.fief_Type8=int.Parse(ds.Tables[0].Rows[n]["fief_Type8"].ToString());
					}
					if(ds.Tables[0].Rows[n]["fief_Type9"].ToString()!="")
					{
						model.fief_Type9=int.Parse(ds.Tables[0].Rows[n]["fief_Type9"].ToString());
					}
					if(ds.Tables[0].Rows[n]["fief_Type10"].ToString()!="")
					{
						model.fief_Type10=int.Parse(ds.Tables[0].Rows[n]["fief_Type10"].ToString());
					}
					if(ds.Tables[0].Rows[n]["fief_Type11"].ToString()!="")
					{
						model.fief_Type11=int.Parse(ds.Tables[0].Rows[n]["fief_Type11"].ToString());
					}
					if(ds.Tables[0].Rows[n]["fief_Type12"].ToString()!="")
					{
						model.fief_Type12=int.Parse(ds.Tables[0].Rows[n]["fief_Type12"].ToString());
					}
					if(ds.Tables[0].Rows[n]["fief_Type13"].ToString()!="")
					{
						model.fief_Type13=int.Parse(ds.Tables[0].Rows[n]["fief_Type13"].ToString());
					}
					if(ds.Tables[0].Rows[n]["fief_Type14"].ToString()!="")
					{
						model.fief_Type14=int.Parse(ds.Tables[0].Rows[n]["fief_Type14"].ToString());
					}
					if(ds.Tables[0].Rows[n]["fief_Type15"].ToString()!="")
					{
						model.fief_Type15=int.Parse(ds.Tables[0].Rows[n]["fief_Type15"].ToString());
					}
					// fief_Extf_Id is handled like the type columns.
					if(ds.Tables[0].Rows[n]["fief_Extf_Id"].ToString()!="")
					{
						model.fief_Extf_Id=int.Parse(ds.Tables[0].Rows[n]["fief_Extf_Id"].ToString());
					}
					if(ds.Tables[0].Rows[n]["fief_AddTime"].ToString()!="")
					{
						// Parsed with the current culture's date rules.
						model.fief_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["fief_AddTime"].ToString());
					}
					// Models are appended in row order, so the list keeps the order the query
					// returned.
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
			// An empty filter string is handed to GetList.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
