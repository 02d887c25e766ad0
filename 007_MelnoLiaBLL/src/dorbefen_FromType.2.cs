/*
 * Business-layer class for dorbefen_FromType records, where every method forwards to one DAL
 * object created with the instance. GetModelByCache tries the shared data cache before the DAL and
 * caches found models for ModelCache minutes. GetModelList maps each row of the first returned
 * table into a model, parsing the ID and the add time.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 业务逻辑类xyc_FromType 的摘要说明。
	/// </summary>
	public class dorbefen_FromType
	{
		private readonly MelnoLia.DAL.dorbefen_FromType dal=new MelnoLia.DAL.dorbefen_FromType();
		public dorbefen_FromType()
		{}
		#region  Method
        /// <summary>
        /// 获取最大ID
        /// </summary>
        public int GetMaxId()
        {
            // The DAL's value is returned unchanged, with nothing cached here.
            return dal.GetMaxId();
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int fro_ID)
		{
			return dal.Exists(fro_ID);
		}

		/// <summary>
		///新增，成功后返回最后增加的ID
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_FromType model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_FromType model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int fro_ID)
		{
			
			dal.Delete(fro_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_FromType GetModel(int fro_ID)
		{
			
			return dal.GetModel(fro_ID);
		}
		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Model.dorbefen_FromType GetModelByCache(int fro_ID)
		{
			// ID 12 gives the key "dorbefen_FromTypeModel-12".
			string CacheKey = "dorbefen_FromTypeModel-" + fro_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			// Only a cache miss reaches the DAL.
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(fro_ID);
					// Unknown IDs are not cached, so repeated lookups for them each query the DAL.
					if (objModel != null)
					{
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// Errors in the try are dropped by the empty catch, so a failed load returns null.
			return (MelnoLia.Model.dorbefen_FromType)objModel;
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
		public List<MelnoLia.Model.dorbefen_FromType> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_FromType> modelList = new List<MelnoLia.Model.dorbefen_FromType>();
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_FromType model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_FromType();
					// An empty string stands for DBNull and leaves the default ID, while other
					// text must parse as an int or the call throws.
					if(ds.Tables[0].Rows[n]["fro_ID"].ToString()!="")
					{
						model.fro_ID=int.Parse(ds.Tables[0].Rows[n]["fro_ID"].ToString());
					}
					model.fro_TypeName=ds.Tables[0].Rows[n]["fro_TypeName"].ToString();
					model.fro_HtmlCode=ds.Tables[0].Rows[n]["fro_HtmlCode"].ToString();
					if(ds.Tables[0].Rows[n]["fro_AddTime"].ToString()!="")
					{
						// The add time is parsed with current-culture rules, and a null cell keeps
						// the default.
						model.fro_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["fro_AddTime"].ToString());
					}
					modelList.Add(model);
				}
			}
			return modelList;
		}

        /// <summary>
        /// 获得所有列表数据
        /// </summary>
        public DataSet GetAllList()
        {
            // This is the same as calling GetList with an empty filter.
            return GetList("");
        }

		#endregion  Method
	}
}
