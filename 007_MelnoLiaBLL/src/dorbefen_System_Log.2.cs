/*
 * Business-logic wrapper for system log records. Single-record operations go to one data-access
 * instance, and it can also delete by log type or delete all. It reads a configuration switch,
 * caches single records by id and maps query rows to log models.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 业务逻辑类xyc_System_Log 的摘要说明。
	/// </summary>
	public class dorbefen_System_Log
	{
		private readonly MelnoLia.DAL.dorbefen_System_Log dal=new MelnoLia.DAL.dorbefen_System_Log();
		public dorbefen_System_Log()
		{}
		#region  BasicMethod
		/// <summary>
		/// Passes the type straight to the data layer's delete-by-type.
		/// </summary>
		public void DeleteByLogType(int type)
		{
			dal.DeleteByLogType(type);
		}
		/// <summary>
		/// Static, so it needs no instance; it reads the configured value on each call.
		/// </summary>
		public static bool GetSystemLogUnlock()
		{
			bool lock1 = false;
			// A null or empty setting leaves the result false.
			if (MelnoLia.Config.SystemLog.SystemLogUnlock != null && MelnoLia.Config.SystemLog.SystemLogUnlock != "")
			{
				// Compared after lower-casing, so "no", "No" and "NO" all give true; any other
				// value gives false.
				if(MelnoLia.Config.SystemLog.SystemLogUnlock.ToLower()=="no"){
					lock1=true;
				}
			}

			return lock1;
		}
		/// <summary>
		/// 数据库最大ID
		/// </summary>
		public int GetMaxId()
		{
		return dal.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int sys_Log_ID)
		{
			return dal.Exists(sys_Log_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_System_Log model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_System_Log model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int sys_Log_ID)
		{
			
			dal.Delete(sys_Log_ID);
		}
		/// <summary>
		/// Delegates to the data layer's delete-all with no filter.
		/// </summary>
		public void DeleteAll()
		{
			dal.DeleteAll();
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_System_Log GetModel(int sys_Log_ID)
		{
			
			return dal.GetModel(sys_Log_ID);
		}

		/// <summary>
		/// 得到一个对象实体（缓存）
		/// </summary>
		public MelnoLia.Model.dorbefen_System_Log GetModelByCache(int sys_Log_ID)
		{
			
			// Key is the type name plus id, e.g. id 12 gives "dorbefen_System_LogModel-12".
			string CacheKey = "dorbefen_System_LogModel-" + sys_Log_ID;
			object objModel = MelnoLia.Utility.DataCache.GetCache(CacheKey);
			// The database is read only on a cache miss.
			if (objModel == null)
			{
				// Errors are caught and ignored; a failed load returns null.
				try
				{
					objModel = dal.GetModel(sys_Log_ID);
					if (objModel != null)
					{
						int ModelCache = MelnoLia.Utility.ConfigHelper.GetConfigInt("ModelCache");
						// A ModelCache of 3 sets the expiry three minutes after the call.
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
			// An empty result gives an empty list.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_System_Log model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_System_Log();
					if(ds.Tables[0].Rows[n]["sys_Log_ID"].ToString()!="")
					{
						model.sys_Log_ID=int.Parse(ds.Tables[0].Rows[n]["sys_Log_ID"].ToString());
					}
					// sys_Log_Type is parsed only when non-empty.
					if(ds.Tables[0].Rows[n]["sys_Log_Type"].ToString()!="")
					{
						model.sys_Log_Type=int.Parse(ds.Tables[0].Rows[n]["sys_Log_Type"].ToString());
					}
					// URL, client name, client IP, username and log text are kept as text, NULL
					// becoming "".
					model.sys_Log_Url=ds.Tables[0].Rows[n]["sys_Log_Url"].ToString();
					model.sys_Log_Cli_Name=ds.Tables[0].Rows[n]["sys_Log_Cli_Name"].ToString();
					model.sys_Log_Cli_Ip=ds.Tables[0].Rows[n]["sys_Log_Cli_Ip"].ToString();
					model.sys_Log_Username=ds.Tables[0].Rows[n]["sys_Log_Username"].ToString();
					model.sys_Log_Logcon=ds.Tables[0].Rows[n]["sys_Log_Logcon"].ToString();
					if(ds.Tables[0].Rows[n]["sys_Log_Addtime"].ToString()!="")
					{
						// Parsed as a date with the current culture.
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
			// An empty filter is passed to GetList.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
