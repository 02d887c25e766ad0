/*
 * Business-logic layer for one record type that hands each call to a data-access object created
 * with the instance. It adds two things of its own: GetModelByCache reads through a shared cache
 * keyed by id, and GetModelList turns the rows of a filtered query into model objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 业务逻辑类xyc_Ask_Key 的摘要说明。
	/// </summary>
	public class dorbefen_Ask_Key
	{
		/// <summary>
		/// Created once per business object and reused by every method, so callers never build the
		/// data-access object themselves.
		/// </summary>
		private readonly MelnoLia.DAL.dorbefen_Ask_Key dal=new MelnoLia.DAL.dorbefen_Ask_Key();
		public dorbefen_Ask_Key()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ask_Key_ID)
		{
			return dal.Exists(ask_Key_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_Ask_Key model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_Ask_Key model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ask_Key_ID)
		{
			
			dal.Delete(ask_Key_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Ask_Key GetModel(int ask_Key_ID)
		{
			
			return dal.GetModel(ask_Key_ID);
		}

		/// <summary>
		/// 得到一个对象实体（缓存）
		/// </summary>
		public MelnoLia.Model.dorbefen_Ask_Key GetModelByCache(int ask_Key_ID)
		{
			
			// Key is the type name plus id, e.g. id 3 gives "dorbefen_Ask_KeyModel-3".
			string CacheKey = "dorbefen_Ask_KeyModel-" + ask_Key_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			// On a hit the stored object is returned without touching the database.
			if (objModel == null)
			{
				// Any exception from the load or the cache write is swallowed; objModel then stays
				// null, or holds the model if only the cache write failed.
				try
				{
					objModel = dal.GetModel(ask_Key_ID);
					// A missing record is not cached, so each lookup of an unknown id queries the
					// database again.
					if (objModel != null)
					{
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						// The expiry is an absolute time ModelCache minutes from now, e.g. a
						// setting of 30 stores the model until thirty minutes after this call.
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (MelnoLia.Model.dorbefen_Ask_Key)objModel;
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
		public List<MelnoLia.Model.dorbefen_Ask_Key> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_Ask_Key> modelList = new List<MelnoLia.Model.dorbefen_Ask_Key>();
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_Ask_Key model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_Ask_Key();
					// A NULL column converts to "" via ToString, so the check leaves the model's
					// default value in place instead of letting int.Parse throw.
					if(ds.Tables[0].Rows[n]["ask_Key_ID"].ToString()!="")
					{
						model.ask_Key_ID=int.Parse(ds.Tables[0].Rows[n]["ask_Key_ID"].ToString());
					}
					// Text columns are copied as they are; a NULL becomes an empty string.
					model.ask_Key_Con=ds.Tables[0].Rows[n]["ask_Key_Con"].ToString();
					if(ds.Tables[0].Rows[n]["ask_Key_Top_Id"].ToString()!="")
					{
						model.ask_Key_Top_Id=int.Parse(ds.Tables[0].Rows[n]["ask_Key_Top_Id"].ToString());
					}
					model.ask_Key_Author=ds.Tables[0].Rows[n]["ask_Key_Author"].ToString();
					if(ds.Tables[0].Rows[n]["ask_Key_State"].ToString()!="")
					{
						model.ask_Key_State=int.Parse(ds.Tables[0].Rows[n]["ask_Key_State"].ToString());
					}
					if(ds.Tables[0].Rows[n]["ask_Key_Ar"].ToString()!="")
					{
						model.ask_Key_Ar=int.Parse(ds.Tables[0].Rows[n]["ask_Key_Ar"].ToString());
					}
					model.ask_Key_Cip=ds.Tables[0].Rows[n]["ask_Key_Cip"].ToString();
					if(ds.Tables[0].Rows[n]["ask_Key_AddiTme"].ToString()!="")
					{
						model.ask_Key_AddiTme=DateTime.Parse(ds.Tables[0].Rows[n]["ask_Key_AddiTme"].ToString());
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

		#endregion  BasicMethod
	}
}
