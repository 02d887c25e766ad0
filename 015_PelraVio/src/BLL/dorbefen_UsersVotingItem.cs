/*
 * Business-layer wrapper for voting item records. Each method forwards to a data-access object
 * created with the instance, and GetModelList turns the DataSet that GetList returns into typed
 * models. No extra rules or checks are added at this level.
 */
using System;
using System.Data;
using System.Collections.Generic;
using PelraVio.Model;
namespace PelraVio.BLL
{
	/// <summary>
	/// dorbefen_UsersVotingItem
	/// </summary>
	public class dorbefen_UsersVotingItem
	{
		/// <summary>
		/// Created once per BLL instance; every method below goes through it.
		/// </summary>
		private readonly UsersCenter.DAL.dorbefen_UsersVotingItem dal=new UsersCenter.DAL.dorbefen_UsersVotingItem();
		public dorbefen_UsersVotingItem()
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
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int uvi_ID)
		{
			return dal.Exists(uvi_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(UsersCenter.Model.dorbefen_UsersVotingItem model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(UsersCenter.Model.dorbefen_UsersVotingItem model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int uvi_ID)
		{
			
			dal.Delete(uvi_ID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public UsersCenter.Model.dorbefen_UsersVotingItem GetModel(int uvi_ID)
		{
			
			return dal.GetModel(uvi_ID);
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
		public List<UsersCenter.Model.dorbefen_UsersVotingItem> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<UsersCenter.Model.dorbefen_UsersVotingItem> modelList = new List<UsersCenter.Model.dorbefen_UsersVotingItem>();
			// An empty result yields an empty list, not null.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				UsersCenter.Model.dorbefen_UsersVotingItem model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new UsersCenter.Model.dorbefen_UsersVotingItem();
					// An empty cell, which is what a database null gives through ToString, is
					// skipped and leaves the model default; other text goes through int.Parse or
					// DateTime.Parse, which throw on text they cannot read.
					if(ds.Tables[0].Rows[n]["uvi_ID"].ToString()!="")
					{
						model.uvi_ID=int.Parse(ds.Tables[0].Rows[n]["uvi_ID"].ToString());
					}
					// Copied as text with no check, so a null cell becomes an empty string here.
					model.uvi_Item=ds.Tables[0].Rows[n]["uvi_Item"].ToString();
					if(ds.Tables[0].Rows[n]["uvi_Choose"].ToString()!="")
					{
						model.uvi_Choose=int.Parse(ds.Tables[0].Rows[n]["uvi_Choose"].ToString());
					}
					if(ds.Tables[0].Rows[n]["uvi_Uv_Id"].ToString()!="")
					{
						model.uvi_Uv_Id=int.Parse(ds.Tables[0].Rows[n]["uvi_Uv_Id"].ToString());
					}
					if(ds.Tables[0].Rows[n]["uvi_AddTime"].ToString()!="")
					{
						model.uvi_AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["uvi_AddTime"].ToString());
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
			// The empty filter asks GetList for every row.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
