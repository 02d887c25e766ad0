/*
 * Business-layer wrapper for discussion records. Each CRUD and query method passes its call to one
 * private data-access object. GetModelByCache puts a time-limited cache in front of GetModel.
 * GetModelList turns the DataSet from the data layer into typed models, one row at a time. The
 * data-access object is the only state held, so methods can be called in any order.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
using System.Data.OleDb;
namespace MelnoLia.BLL
{
	/// <summary>
	/// dorbefen_Discuss
	/// </summary>
	public class dorbefen_Discuss
	{
		private readonly MelnoLia.DAL.dorbefen_Discuss dal=new MelnoLia.DAL.dorbefen_Discuss();
		public dorbefen_Discuss()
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
		public bool Exists(int dis_ID)
		{
			return dal.Exists(dis_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_Discuss model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_Discuss model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int dis_ID)
		{
			
			dal.Delete(dis_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_Discuss GetModel(int dis_ID)
		{
			
			return dal.GetModel(dis_ID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Model.dorbefen_Discuss GetModelByCache(int dis_ID)
		{
			
			// Keys carry the "dorbefen_DiscussModel-" prefix so they stay apart from the
			// extension-field keys for the same numeric ID.
			string CacheKey = "dorbefen_DiscussModel-" + dis_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			// On a miss the model is loaded from the data layer. Only a non-null result is stored,
			// so an ID with no record reaches the database on every call.
			if (objModel == null)
			{
				// Any exception from loading or storing is swallowed. If the load itself throws,
				// objModel stays null and the caller gets null.
				try
				{
					objModel = dal.GetModel(dis_ID);
					if (objModel != null)
					{
						// ModelCache is read as minutes on each miss. With 30, an entry stored now
						// expires 30 minutes later however often it is read, because the sliding
						// window is TimeSpan.Zero.
						int ModelCache =MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (MelnoLia.Model.dorbefen_Discuss)objModel;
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
		public List<MelnoLia.Model.dorbefen_Discuss> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_Discuss> modelList = new List<MelnoLia.Model.dorbefen_Discuss>();
			// Only the first table is read. Zero rows give an empty list, not null.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_Discuss model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_Discuss();
					// A DBNull column becomes an empty string, so a null ID is skipped and keeps
					// the model's default. Text that is not an integer makes int.Parse throw.
					if(ds.Tables[0].Rows[n]["dis_ID"].ToString()!="")
					{
						model.dis_ID=int.Parse(ds.Tables[0].Rows[n]["dis_ID"].ToString());
					}
					model.dis_Con=ds.Tables[0].Rows[n]["dis_Con"].ToString();
					model.dis_Nice_Name=ds.Tables[0].Rows[n]["dis_Nice_Name"].ToString();
					if(ds.Tables[0].Rows[n]["dis_Uid"].ToString()!="")
					{
						model.dis_Uid=int.Parse(ds.Tables[0].Rows[n]["dis_Uid"].ToString());
					}
					model.dis_ConTable=ds.Tables[0].Rows[n]["dis_ConTable"].ToString();
					if(ds.Tables[0].Rows[n]["dis_Key_Id"].ToString()!="")
					{
						model.dis_Key_Id=int.Parse(ds.Tables[0].Rows[n]["dis_Key_Id"].ToString());
					}
					if(ds.Tables[0].Rows[n]["dis_Aud"].ToString()!="")
					{
						// "1" and "true" in any casing map to true. Any other non-empty value,
						// such as "0", maps to false.
						if((ds.Tables[0].Rows[n]["dis_Aud"].ToString()=="1")||(ds.Tables[0].Rows[n]["dis_Aud"].ToString().ToLower()=="true"))
						{
						model.dis_Aud=true;
						}
						else
						{
							model.dis_Aud=false;
						}
					}
					if(ds.Tables[0].Rows[n]["dis_AddTime"].ToString()!="")
					{
						// DateTime.Parse reads the text using the current culture's date format.
						model.dis_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["dis_AddTime"].ToString());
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
			// Passes an empty filter string to GetList, which forwards it unchanged to the data
			// layer.
			return GetList("");
		}
		#endregion  Method

		

	}
}
