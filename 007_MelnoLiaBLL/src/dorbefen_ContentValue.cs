/*
 * Business-layer wrapper over the data-layer class of the same name, for content value records.
 * Most methods forward straight to one shared data-layer instance. GetModelByCache puts a timed
 * cache in front of GetModel, and GetModelList turns the data layer's DataSet into typed models
 * through DataTableToList. Filter text is handed to the data layer unchanged.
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
	/// dorbefen_ContentValue
	/// </summary>
	public class dorbefen_ContentValue
	{
		/// <summary>
		/// One data-layer instance is created with each business object and reused by every call on
		/// it.
		/// </summary>
		private readonly MelnoLia.DAL.dorbefen_ContentValue dal=new MelnoLia.DAL.dorbefen_ContentValue();
		public dorbefen_ContentValue()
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
		public bool Exists(int ValueId)
		{
			return dal.Exists(ValueId);
		}

		/// <summary>
		/// 增加数据项值
		/// </summary>
		/// <param name="model">对象实体对象值</param>
		public int Add(MelnoLia.Data.Model.dorbefen_ContentValue model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新数据项值
		/// </summary>
		/// <param name="model">对象实体对象值</param>
		public bool Update(MelnoLia.Data.Model.dorbefen_ContentValue model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除数据项值
		/// </summary>
		public bool Delete(int ValueId)
		{
			return dal.Delete(ValueId);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string ValueIdlist )
		{
			return dal.DeleteList(ValueIdlist );
		}

		/// <summary>
		/// 得到一个实体对象
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_ContentValue GetModel(int ValueId)
		{
			
			return dal.GetModel(ValueId);
		}

		/// <summary>
		/// 得到缓存的一个实体对象
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_ContentValue GetModelByCache(int ValueId)
		{
			
			// The key is a type prefix plus the ID, e.g. ValueId 42 gives
			// "dorbefen_ContentValueModel-42". The other business classes use their own prefixes,
			// so their keys stay apart.
			string CacheKey = "dorbefen_ContentValueModel-" + ValueId;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// If loading throws, the empty catch leaves objModel null and the method returns
				// null. If caching throws after a successful load, the loaded model is still
				// returned.
				try
				{
					objModel = dal.GetModel(ValueId);
					// Null results are not cached, so lookups of missing IDs reach the database on
					// every call.
					if (objModel != null)
					{
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						// Expiry is now plus the "ModelCache" setting in minutes, e.g. a setting
						// of 30 gives 30 minutes from this call.
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (MelnoLia.Data.Model.dorbefen_ContentValue)objModel;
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
		public List<MelnoLia.Data.Model.dorbefen_ContentValue> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the returned DataSet is read.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_ContentValue> DataTableToList(DataTable dt)
		{
			List<MelnoLia.Data.Model.dorbefen_ContentValue> modelList = new List<MelnoLia.Data.Model.dorbefen_ContentValue>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Data.Model.dorbefen_ContentValue model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Data.Model.dorbefen_ContentValue();
					// A database NULL reads back as an empty string, so such columns are skipped
					// and the model keeps its default value. Non-numeric text makes int.Parse
					// throw.
					if(dt.Rows[n]["ValueId"]!=null && dt.Rows[n]["ValueId"].ToString()!="")
					{
						model.ValueId=int.Parse(dt.Rows[n]["ValueId"].ToString());
					}
					if(dt.Rows[n]["ItemId"]!=null && dt.Rows[n]["ItemId"].ToString()!="")
					{
						model.ItemId=int.Parse(dt.Rows[n]["ItemId"].ToString());
					}
					if(dt.Rows[n]["ValueDate"]!=null && dt.Rows[n]["ValueDate"].ToString()!="")
					{
						// ValueDate is copied as text, unlike AddTime, which is parsed to a
						// DateTime.
						model.ValueDate=dt.Rows[n]["ValueDate"].ToString();
					}
					if(dt.Rows[n]["ContentId"]!=null && dt.Rows[n]["ContentId"].ToString()!="")
					{
						model.ContentId=int.Parse(dt.Rows[n]["ContentId"].ToString());
					}
					if(dt.Rows[n]["Uid"]!=null && dt.Rows[n]["Uid"].ToString()!="")
					{
						model.Uid=int.Parse(dt.Rows[n]["Uid"].ToString());
					}
					if(dt.Rows[n]["AddTime"]!=null && dt.Rows[n]["AddTime"].ToString()!="")
					{
						model.AddTime=DateTime.Parse(dt.Rows[n]["AddTime"].ToString());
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
			// An empty filter string is passed through GetList; which rows that selects is decided
			// by the data layer.
			return GetList("");
		}
		
		/// <summary>
		/// 记录条数
		/// </summary>
		/// <returns></returns>
		public int GetRecordCount(string strWhere)
		{
			return dal.GetRecordCount(strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			// startIndex and endIndex are forwarded unchanged; their base and whether the end is
			// inclusive are set by the data layer.
			return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
		}
		#endregion  BasicMethod
	}
}
