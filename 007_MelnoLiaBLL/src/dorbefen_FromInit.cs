/*
 * Business-layer access to dorbefen_FromInit records. It uses the model type from MelnoLia.Model
 * rather than MelnoLia.Data.Model, unlike the other classes here. Add, Delete and GetList forward
 * to the DAL, while GetModelList maps rows to models inline instead of calling a DAL mapper.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.Model;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 业务逻辑类dorbefen_FromInit(来源详情表)
	/// </summary>
	public class dorbefen_FromInit
	{
		private readonly MelnoLia.DAL.dorbefen_FromInit dal=new MelnoLia.DAL.dorbefen_FromInit();
		public dorbefen_FromInit()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Model.dorbefen_FromInit model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int froi_ID)
		{
			dal.Delete(froi_ID);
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
		public List<MelnoLia.Model.dorbefen_FromInit> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Model.dorbefen_FromInit> modelList = new List<MelnoLia.Model.dorbefen_FromInit>();
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				MelnoLia.Model.dorbefen_FromInit model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new MelnoLia.Model.dorbefen_FromInit();
					// Integer and date columns are set only when their text is non-empty, so a
					// NULL (DBNull, whose text is "") leaves the model default. The row indexer
					// throws if the DAL's select lacks any of these five columns.
					if(ds.Tables[0].Rows[n]["froi_ID"].ToString()!="")
					{
						model.froi_ID=int.Parse(ds.Tables[0].Rows[n]["froi_ID"].ToString());
					}
					// Text columns get no check, so a NULL name or value becomes "" rather than
					// null.
					model.froi_Name=ds.Tables[0].Rows[n]["froi_Name"].ToString();
					if(ds.Tables[0].Rows[n]["froi_Fro_Id"].ToString()!="")
					{
						model.froi_Fro_Id=int.Parse(ds.Tables[0].Rows[n]["froi_Fro_Id"].ToString());
					}
					model.froi_Val=ds.Tables[0].Rows[n]["froi_Val"].ToString();
					if(ds.Tables[0].Rows[n]["froi_AddTime"].ToString()!="")
					{
						model.froi_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["froi_AddTime"].ToString());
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
			// Goes through this class's own GetList with an empty filter, so it returns whatever
			// the DAL gives for no condition.
			return GetList("");
		}
		#endregion  BasicMethod
	}
}
