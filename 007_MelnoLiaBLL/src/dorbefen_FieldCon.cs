/*
 * Business-layer class for dorbefen_FieldCon records, where each method forwards to one DAL object
 * held in a field, so this layer adds no checks of its own. GetModelByCache looks in the shared
 * data cache first and stores models loaded from the DAL there for the configured ModelCache
 * minutes. GetModelList turns the first table returned by GetList into a list of models, one per
 * row in row order, and converts text cells to int, bool and DateTime. No call order is needed,
 * and the only shared state is the DAL field and the cache.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 业务逻辑类xyc_FieldCon 的摘要说明。
	/// </summary>
	public class dorbefen_FieldCon
	{
		/// <summary>
		/// This instance is created along with the object and used by every method, and Exists,
		/// Add, Update, Delete, GetModel and GetList pass straight through to it.
		/// </summary>
		private readonly MelnoLia.DAL.dorbefen_FieldCon dal=new MelnoLia.DAL.dorbefen_FieldCon();
		public dorbefen_FieldCon()
		{}
		#region  Method

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int fiec_ID)
		{
			return dal.Exists(fiec_ID);
		}

		/// <summary>
		///新增，成功后返回最后增加的ID
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_FieldCon model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_FieldCon model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int fiec_ID)
		{
			
			dal.Delete(fiec_ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_FieldCon GetModel(int fiec_ID)
		{
			
			return dal.GetModel(fiec_ID);
		}
		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Model.dorbefen_FieldCon GetModelByCache(int fiec_ID)
		{
			// ID 3 gives the key "dorbefen_FieldConModel-3".
			string CacheKey = "dorbefen_FieldConModel-" + fiec_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			// A cache hit is returned as it is, without reading the database, and only a miss
			// calls the DAL.
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(fiec_ID);
					// A null model for an unknown ID is not stored, so each lookup for that ID
					// goes back to the DAL.
					if (objModel != null)
					{
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						// The expiry passed is now plus ModelCache minutes, so with ModelCache set
						// to 30 it is 30 minutes after this call, and TimeSpan.Zero is passed as
						// the second time argument.
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// The empty catch swallows any error from the DAL or the cache write, so a miss whose
			// load fails returns null, and casting null gives null.
			return (MelnoLia.Model.dorbefen_FieldCon)objModel;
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
		public List<MelnoLia.Model.dorbefen_FieldCon> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_FieldCon> modelList = new List<MelnoLia.Model.dorbefen_FieldCon>();
			// Only Tables[0] is read, and zero rows give an empty list, never null.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_FieldCon model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_FieldCon();
					// DBNull turns into an empty string, so an empty value leaves the property at
					// its default, and text that is not an integer makes int.Parse throw.
					if(ds.Tables[0].Rows[n]["fiec_ID"].ToString()!="")
					{
						model.fiec_ID=int.Parse(ds.Tables[0].Rows[n]["fiec_ID"].ToString());
					}
					// Text columns are copied as they are, with null becoming an empty string, and
					// every column named here must exist or the row indexer throws.
					model.fiec_Con1=ds.Tables[0].Rows[n]["fiec_Con1"].ToString();
					model.fiec_Con2=ds.Tables[0].Rows[n]["fiec_Con2"].ToString();
					model.fiec_Con3=ds.Tables[0].Rows[n]["fiec_Con3"].ToString();
					model.fiec_Con4=ds.Tables[0].Rows[n]["fiec_Con4"].ToString();
					model.fiec_Con5=ds.Tables[0].Rows[n]["fiec_Con5"].ToString();
					model.fiec_Con6=ds.Tables[0].Rows[n]["fiec_Con6"].ToString();
					model.fiec_Con7=ds.Tables[0].Rows[n]["fiec_Con7"].ToString();
					model.fiec_Con8=ds.Tables[0].Rows[n]["fiec_Con8"].ToString();
					model.fiec_Con9=ds.Tables[0].Rows[n]["fiec_Con9"].ToString();
					model.fiec_Con10=ds.Tables[0].Rows[n]["fiec_Con10"].ToString();
					model.fiec_Con11=ds.Tables[0].Rows[n]["fiec_Con11"].ToString();
					model.fiec_Con12=ds.Tables[0].Rows[n]["fiec_Con12"].ToString();
					model.fiec_Con13=ds.Tables[0].Rows[n]["fiec_Con13"].ToString();
					model.fiec_Con14=ds.Tables[0].Rows[n]["fiec_Con14"].ToString();
					model.fiec_Con15=ds.Tables[0].Rows[n]["fiec_Con15"].ToString();
					if(ds.Tables[0].Rows[n]["fiec_Extf_Id"].ToString()!="")
					{
						model.fiec_Extf_Id=int.Parse(ds.Tables[0].Rows[n]["fiec_Extf_Id"].ToString());
					}
					model.fiec_Tags=ds.Tables[0].Rows[n]["fiec_Tags"].ToString();
					if(ds.Tables[0].Rows[n]["CustomClassId"].ToString()!="")
					{
						model.CustomClassId=int.Parse(ds.Tables[0].Rows[n]["CustomClassId"].ToString());
					}
					model.fiec_HtmlFile=ds.Tables[0].Rows[n]["fiec_HtmlFile"].ToString();
					model.fiec_KeyWords=ds.Tables[0].Rows[n]["fiec_KeyWords"].ToString();
					model.fiec_Description=ds.Tables[0].Rows[n]["fiec_Description"].ToString();
					model.fiec_Ato=ds.Tables[0].Rows[n]["fiec_Ato"].ToString();
					if(ds.Tables[0].Rows[n]["fiec_Uid"].ToString()!="")
					{
						model.fiec_Uid=int.Parse(ds.Tables[0].Rows[n]["fiec_Uid"].ToString());
					}
					if(ds.Tables[0].Rows[n]["fiec_AudiTing"].ToString()!="")
					{
						model.fiec_AudiTing=int.Parse(ds.Tables[0].Rows[n]["fiec_AudiTing"].ToString());
					}
					if(ds.Tables[0].Rows[n]["fiec_Views"].ToString()!="")
					{
						model.fiec_Views=int.Parse(ds.Tables[0].Rows[n]["fiec_Views"].ToString());
					}
					if(ds.Tables[0].Rows[n]["fiec_IsAllowComment"].ToString()!="")
					{
						// The value counts as true for "1" or for "true" in any letter case, and
						// any other non-empty value, such as "0" or "False", sets false.
						if((ds.Tables[0].Rows[n]["fiec_IsAllowComment"].ToString()=="1")||(ds.Tables[0].Rows[n]["fiec_IsAllowComment"].ToString().ToLower()=="true"))
						{
						model.fiec_IsAllowComment=true;
						}
						else
						{
							model.fiec_IsAllowComment=false;
						}
					}
					if(ds.Tables[0].Rows[n]["fiec_IsCreated"].ToString()!="")
					{
						if((ds.Tables[0].Rows[n]["fiec_IsCreated"].ToString()=="1")||(ds.Tables[0].Rows[n]["fiec_IsCreated"].ToString().ToLower()=="true"))
						{
						model.fiec_IsCreated=true;
						}
						else
						{
							model.fiec_IsCreated=false;
						}
					}
					if(ds.Tables[0].Rows[n]["fiec_Build"].ToString()!="")
					{
						if((ds.Tables[0].Rows[n]["fiec_Build"].ToString()=="1")||(ds.Tables[0].Rows[n]["fiec_Build"].ToString().ToLower()=="true"))
						{
						model.fiec_Build=true;
						}
						else
						{
							model.fiec_Build=false;
						}
					}
					if(ds.Tables[0].Rows[n]["fiec_UpDateTime"].ToString()!="")
					{
						// DateTime.Parse uses the current culture's date rules, and an empty value
						// leaves the default date.
						model.fiec_UpDateTime=DateTime.Parse(ds.Tables[0].Rows[n]["fiec_UpDateTime"].ToString());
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
            // An empty string goes to GetList as the filter, so the result is whatever the DAL
            // returns for no condition.
            return GetList("");
        }

		#endregion  Method
	}
}
