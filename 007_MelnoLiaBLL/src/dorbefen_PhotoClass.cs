/*
 * Business-layer wrapper for photo-class records. Nearly every method passes its arguments to the
 * private dal object and returns the result unchanged. GetModelByCache puts a DataCache lookup in
 * front of dal.GetModel. GetModelList converts the rows of the first DataSet table into model
 * objects.
 */
namespace MelnoLia.BLL
{
	using DataCache = MelnoLia.Utility.DataCache;
	using ConfigHelper = MelnoLia.Utility.ConfigHelper;
	using System;
	using System.Data;
	using System.Collections.Generic;
	using MelnoLia.Utility;
	using MelnoLia.Model;
	using MelnoLia.DAL;
	
	
	/// <summary>
	/// dorbefen_PhotoClass
	/// </summary>
	public class dorbefen_PhotoClass
	{
		/// <summary>
		/// Each instance builds one dal, and every method here uses it; the class holds no other
		/// state.
		/// </summary>
		private readonly MelnoLia.DAL.dorbefen_PhotoClass dal=new MelnoLia.DAL.dorbefen_PhotoClass();
		public dorbefen_PhotoClass()
		{}
		#region  BasicMethod

		/// <summary>
		/// 获取栏目浏览数
		/// </summary>
		public string GetViews(int id)
		{
			return dal.GetViews(id);
		}
		/// <summary>
		/// 增加浏览数
		/// </summary>
		public void UpViews(int id){
			dal.UpViews( id);
		}
		
		/// <summary>
		/// 获取文档名称
		/// </summary>
		public string GetHtmlFileById(int id){
			return dal.GetHtmlFileById(id);
		}		
		
		/// <summary>
		/// 获取自定义模型ID
		/// </summary>
		public string GetCustomClassIdById(int id){
			return dal.GetCustomClassIdById(id);
		}
		
		/// <summary>
		/// 获取模版路径
		/// </summary>
		public string GetTemPathById(int id){
			return dal.GetTemPathById(id);
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int pc_ID)
		{
			return dal.Exists(pc_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_PhotoClass model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Model.dorbefen_PhotoClass model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int pc_ID)
		{
			
			dal.Delete(pc_ID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Model.dorbefen_PhotoClass GetModel(int pc_ID)
		{
			return dal.GetModel(pc_ID);
		}
	    /// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public MelnoLia.Model.dorbefen_PhotoClass GetModelByCache(int pc_ID)
		{
			
			// One cache entry per album id. For example, id 3 is stored under
			// "dorbefen_PhotoClassModel-3".
			string CacheKey = "dorbefen_PhotoClassModel-" + pc_ID;
			// A hit returns the stored object as it is, and Update and Delete here do not touch
			// this entry, so a changed record is seen only after the entry expires.
			object objModel = DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// If the dal call throws, the empty catch leaves objModel null, so the caller gets
				// null for both a failed load and a missing record.
				try
				{
					objModel = dal.GetModel(pc_ID);
					if (objModel != null)
					{
						// ModelCache is a number of minutes from configuration: 30 read at 10:00
						// gives an absolute expiry of 10:30, and TimeSpan.Zero is the sliding
						// argument. A null model is never stored, so a missing id reaches the dal
						// on every call.
						int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
						DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (MelnoLia.Model.dorbefen_PhotoClass)objModel;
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
		public List<MelnoLia.Model.dorbefen_PhotoClass> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_PhotoClass> modelList = new List<MelnoLia.Model.dorbefen_PhotoClass>();
			// Only the first table is read, and zero rows give an empty list, never null.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_PhotoClass model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_PhotoClass();
					// A database NULL becomes "" through ToString, so the parse is skipped and
					// pc_ID keeps the value a new model starts with.
					if (ds.Tables[0].Rows[n]["pc_ID"].ToString() != "")
					{
						model.pc_ID = int.Parse(ds.Tables[0].Rows[n]["pc_ID"].ToString());
					}
					// Text columns are copied without a check, so a NULL column becomes "" on the
					// model.
					model.pc_Title = ds.Tables[0].Rows[n]["pc_Title"].ToString();
					model.pc_Con = ds.Tables[0].Rows[n]["pc_Con"].ToString();
					model.pc_Pic = ds.Tables[0].Rows[n]["pc_Pic"].ToString();
					model.pc_Pas_TiWen = ds.Tables[0].Rows[n]["pc_Pas_TiWen"].ToString();
					model.pc_Pas_HuiDa = ds.Tables[0].Rows[n]["pc_Pas_HuiDa"].ToString();
					if (ds.Tables[0].Rows[n]["pc_Uid"].ToString() != "")
					{
						model.pc_Uid = int.Parse(ds.Tables[0].Rows[n]["pc_Uid"].ToString());
					}
					model.pc_Ato = ds.Tables[0].Rows[n]["pc_Ato"].ToString();
					if (ds.Tables[0].Rows[n]["CustomClassId"].ToString() != "")
					{
						model.CustomClassId = int.Parse(ds.Tables[0].Rows[n]["CustomClassId"].ToString());
					}
					if (ds.Tables[0].Rows[n]["pc_AddTime"].ToString() != "")
					{
						model.pc_AddTime = DateTime.Parse(ds.Tables[0].Rows[n]["pc_AddTime"].ToString());
					}
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得全部数据记录
		/// </summary>
		public DataSet GetAllList()
		{
			return GetList("");
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListPage(int PageSize, int PageIndex, string strWhere, ref int _zs, ref int _datacount)
		{
			// The two ref arguments are passed straight through, so the dal can write values back
			// into the caller's variables.
			return dal.GetListPage(PageSize,PageIndex,strWhere,ref _zs, ref _datacount);
		}

		#endregion  BasicMethod
	}
}
