/*
 * Business-layer wrapper for system log records. It forwards CRUD, bulk-delete and list calls to
 * one shared data-layer instance. It also adds GetSystemLogUnlock, a static check of the
 * SystemLog.SystemLogUnlock setting, and the usual timed cache in front of GetModel. GetModelList
 * maps the first table of the data layer's result into typed log models.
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
	/// dorbefen_System_Log
	/// </summary>
	public class dorbefen_System_Log
	{
		private readonly MelnoLia.DAL.dorbefen_System_Log dal=new MelnoLia.DAL.dorbefen_System_Log();
		public dorbefen_System_Log()
		{}

		public void DeleteByLogType(int type)
		{
			dal.DeleteByLogType(type);
		}
		
		/// <summary>
		/// Returns true only when the setting equals "no", ignoring case; null, empty or any other
		/// text gives false. For example, "No" gives true and "yes" gives false.
		/// </summary>
		public static bool GetSystemLogUnlock()
		{
			bool islock = false;
			// The null and empty checks guard the ToLower call below, which would throw on null.
			if (SystemLog.SystemLogUnlock != null && SystemLog.SystemLogUnlock != "")
			{
				if (SystemLog.SystemLogUnlock.ToLower()=="no")
				{
					islock = true;
				}
			}
			return islock;
		}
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
		public bool Exists(int sys_Log_ID)
		{
			return dal.Exists(sys_Log_ID);
		}

		/// <summary>
		/// 增加日志
		/// </summary>
		/// <param name="model">对象实体对象值</param>
		public int Add(MelnoLia.Model.dorbefen_System_Log model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新日志
		/// </summary>
		/// <param name="model">对象实体对象值</param>
		public void Update(MelnoLia.Model.dorbefen_System_Log model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除日志
		/// </summary>
		public void Delete(int sys_Log_ID)
		{
			
			dal.Delete(sys_Log_ID);
		}
		public void DeleteAll()
		{			
			dal.DeleteAll();
		}

		/// <summary>
		/// 得到一个实体对象
		/// </summary>
		public MelnoLia.Model.dorbefen_System_Log GetModel(int sys_Log_ID)
		{
			
			return dal.GetModel(sys_Log_ID);
		}

		/// <summary>
		/// 得到缓存的一个实体对象
		/// </summary>
		public MelnoLia.Model.dorbefen_System_Log GetModelByCache(int sys_Log_ID)
		{
			
			// The cache key is this prefix plus the log ID. A missing record is not cached, and an
			// exception during the load leaves the result null.
			string CacheKey = "dorbefen_System_LogModel-" + sys_Log_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(sys_Log_ID);
					if (objModel != null)
					{
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						// Expiry is now plus the "ModelCache" setting in minutes, e.g. 10 gives
						// ten minutes.
						MelnoLia.Utility.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (MelnoLia.Model.dorbefen_System_Log)objModel;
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
		public List<MelnoLia.Model.dorbefen_System_Log> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_System_Log> modelList = new List<MelnoLia.Model.dorbefen_System_Log>();
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_System_Log model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_System_Log();
					// Numeric columns are parsed only when their text is non-empty, so a database
					// NULL leaves the model's default. Non-numeric text makes int.Parse throw.
					if(ds.Tables[0].Rows[n]["sys_Log_ID"].ToString()!="")
					{
						model.sys_Log_ID=int.Parse(ds.Tables[0].Rows[n]["sys_Log_ID"].ToString());
					}
					if(ds.Tables[0].Rows[n]["sys_Log_Type"].ToString()!="")
					{
						model.sys_Log_Type=int.Parse(ds.Tables[0].Rows[n]["sys_Log_Type"].ToString());
					}
					// Text columns are copied as they are; a database NULL becomes an empty
					// string.
					model.sys_Log_Url=ds.Tables[0].Rows[n]["sys_Log_Url"].ToString();
					model.sys_Log_Cli_Name=ds.Tables[0].Rows[n]["sys_Log_Cli_Name"].ToString();
					model.sys_Log_Cli_Ip=ds.Tables[0].Rows[n]["sys_Log_Cli_Ip"].ToString();
					model.sys_Log_Username=ds.Tables[0].Rows[n]["sys_Log_Username"].ToString();
					model.sys_Log_Logcon=ds.Tables[0].Rows[n]["sys_Log_Logcon"].ToString();
					if(ds.Tables[0].Rows[n]["sys_Log_Addtime"].ToString()!="")
					{
						// The add time is parsed from the column's text form using the current
						// culture.
						model.sys_Log_Addtime=DateTime.Parse(ds.Tables[0].Rows[n]["sys_Log_Addtime"].ToString());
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
			// An empty filter string is forwarded; which rows that selects is up to the data
			// layer.
			return GetList("");
		}
		#endregion  BasicMethod
	}
}
